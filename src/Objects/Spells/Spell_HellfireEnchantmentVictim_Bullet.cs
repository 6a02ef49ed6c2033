/*
 * Bullet that starts at a given point with no collision category and switches to category 3 once
 * 0.06 seconds have passed since its fire time, so it cannot collide right after spawning.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;

using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_HellfireEnchantmentVictim_Bullet : Bullet
    {

        public Spell_HellfireEnchantmentVictim_Bullet(Spell source, Vector2 origin, int unique_id_override, SpellCastData cast_data)
            : base(194, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.None);
            body.Position = origin;

            apply_force_when_finalized = true;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // This is checked on every update, so after the delay the category is reassigned each
            // frame.
            if (body != null && uber_Misc.has_time_expired(0.06f, fire_time, time))
                body.CollisionCategories = Category.Cat3;
        }
    }
}
