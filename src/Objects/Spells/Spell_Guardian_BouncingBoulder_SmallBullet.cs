/*
 * Small fragment bullet using bullet slot 265. It applies its small buff to whatever it hits and
 * starts with no collision category. After each base Update, while its body still exists, it emits
 * the spell's second trail particle and sets the body to collision category Cat3.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_BouncingBoulder_SmallBullet : Bullet
    {
        public Spell_Guardian_BouncingBoulder_SmallBullet(Spell source, Vector2 origin, float direction_radians,
            int unique_id_override, SpellCastData cast_data)
            : base(265, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Guardian_BouncingBoulder_SmallBuff(this));

            // The body is created with Category.None and only gets Cat3 once Update runs, so it
            // does not collide in the first step.
            CreateStandardBody(Category.None);
            body.Position = origin;

            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            use_particle_trail = false;

        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // base.Update may leave the body null, so the particle and category change are skipped
            // then.
            if (body != null)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
                body.CollisionCategories = Category.Cat3;
            }
        }
    }
}
