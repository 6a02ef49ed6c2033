/*
 * A bullet that starts on its caster and spirals outward. In each Update the radius grows by 0.12
 * and the speed drops by 0.3 while it is above 10. HandleDevilPosition then places the bullet from
 * the angle, which it may advance by reference, and the current radius.
 */
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_OutwardsDevils_Bullet : Bullet
    {
        float current_angle;
        float current_radius;

        public Spell_OutwardsDevils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(405, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // Requires the caster and its body to exist at construction.
            body.Position = source.owner.body.Position;
            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
            this.current_angle = direction_radians;
            use_particle_trail = false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The radius grows without limit, reaching 6 after 50 updates.
            current_radius += 0.12f;
            // A speed of 10.1 steps down to 9.8 and then stays, so the speed settles at or just
            // below 10.
            if (current_bullet_speed > 10)
            {
                current_bullet_speed -= 0.3f;
            }
            HandleDevilPosition(ref current_angle, current_radius);
        }

    }
}
