/*
 * A bullet that applies the Firebrand Spree buff on hit. Before each base update it turns the
 * release rotation of the first two trail emitters to match its body, so their particles leave
 * along its heading.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet : Bullet
    {
        public Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(233, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            //Begin calculations
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            // Every target this bullet hits gets the Firebrand Spree buff.
            applies_on_hit.Add(new Buffs.Spell_Phoenix_Matriarch_Firebrand_Spree_Buff(this));
        }

        public override void Update(RunersTime time)
        {
            // Indexes emitters 0 and 1 directly, so the trail effect must have at least two
            // emitters.
            this.screen_source.GetPEMEmitter(this.spell_source.particle_trail)[0].ReleaseRotation.Value = this.body.Rotation;
            this.screen_source.GetPEMEmitter(this.spell_source.particle_trail)[1].ReleaseRotation.Value = this.body.Rotation;
            base.Update(time);
        }
    }
}
