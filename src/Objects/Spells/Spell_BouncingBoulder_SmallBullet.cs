/*
 * Defines a small bullet that spawns at a given origin rather than at the caster, and applies a
 * Spell_BouncingBoulder_SmallBuff to whatever it hits. It is created with no collision category.
 * Its first update that finds a body switches it to Cat3. Every update then emits the spell's
 * second trail particle at the bullet's position. Its lifetime is component 3 scaled by the
 * spell's bullet duration.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_BouncingBoulder_SmallBullet : Bullet        
    {
        public Spell_BouncingBoulder_SmallBullet(Spell source,Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(198, unique_id_override, source,cast_data)
        {
            applies_on_hit.Add(new Spell_BouncingBoulder_SmallBuff(this));
            CreateStandardBody(Category.None);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            // The standard trail is switched off; Update emits particle_trail2 by hand instead.
            use_particle_trail = false;
        }

        public override float GetCurrentBulletDuration()
        {
            // For example, a component 3 of 0.5 and a spell bullet duration of 2 give a lifetime
            // of 1.
            return GetComponent(spell_source, 3) * spell_source.GetCurrentBulletDuration();
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
                // Sets Cat3 on every update; until the first update the body collides with
                // nothing.
                body.CollisionCategories = Category.Cat3;
            }

        }
    }
}
