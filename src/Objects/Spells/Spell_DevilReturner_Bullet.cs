/*
 * Builds a small bullet that circles its host token bullet at radius 2, starting from a random
 * angle. Each Update moves the angle forward by current_bullet_speed times 0.0013 and places the
 * body on the circle around the host's current position. It also points direction outward from the
 * host. If this body, the host or the host's body is missing, the bullet dies.
 */
using System;

using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_DevilReturner_Bullet : Bullet
    {
        public Spell_DevilReturner_Bullet(Spell source, Spell_Devil_Returner_TokenBullet host_bullet,
            float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(410, unique_id_override, source, cast_data)
        {
            //It's so small i dont think it needs a collider or damage
            host = host_bullet;
            // The body starts on the owner's body position; the first update then snaps it onto
            // the orbit.
            CreateStandardBody(Category.Cat3);
            body.Position = source.owner.body.Position;
            current_angle = Globals.RandomFloat(MathHelper.Pi * 2);
            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 1, 1.3f, ShadowType.Illuminated);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        float current_angle = 0;
        /// <summary>
        /// Orbit radius in body units.
        /// </summary>
        float current_radius = 2;
        Spell_Devil_Returner_TokenBullet host;
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The bullet stays alive only while both bodies exist. Otherwise it calls Die(true) on
            // every update until it is removed.
            if (body != null && host != null && host.body != null)
            {
                // At zero or negative speed the bullet stays where it last was and does not follow
                // the host.
                if (current_bullet_speed > 0)
                {
                    // For example, a speed of 10 moves the angle forward 0.013 radians per update,
                    // so one full orbit takes about 483 updates.
                    current_angle += current_bullet_speed * 0.0013f;
                    body.Position = host.body.Position +
                        new Vector2((float)Math.Cos(current_angle) * current_radius,
                        (float)Math.Sin(current_angle) * current_radius);
                    // Direction is the vector from the host to this bullet, which points outward
                    // along the radius.
                    direction = uber_Misc.GetVectorToVector(host.body.Position, body.Position);
                }
            }
            else
                Die(true);
        }
    }
}
