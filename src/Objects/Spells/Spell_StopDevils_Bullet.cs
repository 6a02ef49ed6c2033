/*
 * A bullet that starts on its owner, holds an angle and radius 10, and passes through walls and
 * room bounds. A one-second timer switches it between two phases. In the rotating phase
 * HandleDevilPosition may advance current_angle. In the other phase the angle is saved and
 * restored, so the devil keeps being placed but holds its angle.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_StopDevils_Bullet : Bullet
    {
        float current_angle = 0f;
        bool rotating = false;

        float current_radius = 10f;

        TimeSpan last_rotate_time = TimeSpan.Zero;
        public Spell_StopDevils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(406, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            body.Position = source.owner.body.Position;

            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);

            current_angle = direction_radians;

            // Switched off so the bullet is not limited by the room edges while it circles at
            // radius 10.
            handles_room_bounds = false;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Wall contacts are ignored so the bullet passes through; every other contact goes to
            // the base handler.
            if(StandardBulletCollisionWallCheck(b))
                return false;
            return base.CollisionEvent(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (uber_Misc.has_time_expired(1.0f, last_rotate_time, time))
            {
                last_rotate_time = time.gameTime;
                // Flips once per second, so turning and holding phases each last one second.
                rotating = !rotating;
            }

            if (rotating)
            {
                HandleDevilPosition(ref current_angle, current_radius);
            }
            else
            {
                // Restoring d undoes any change HandleDevilPosition makes to current_angle, so the
                // position is still updated at a fixed angle.
                float d = current_angle;
                HandleDevilPosition(ref current_angle, current_radius);
                current_angle = d;
            }
        }
    }
}
