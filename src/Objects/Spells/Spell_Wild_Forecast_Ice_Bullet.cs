/*
 * A bullet (data id 95) that carries an on-hit buff, gets a standard body in collision category
 * Cat3 and is aimed along the given angle. It plays its spell's fire sound when created. While it
 * has a body it emits the ice trail particle every update, and it emits the explosion particle
 * once when it dies. Its spell_source must be a Spell_Wild_Forecast, since both particle ids are
 * read through that cast.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.Utilities;
using Runers.Objects.Buffs;
using ProjectMercury;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Wild_Forecast_Ice_Bullet : Bullet
    {
        public Spell_Wild_Forecast_Ice_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(95, unique_id_override, source, cast_data) {

            applies_on_hit.Add(new Spell_Wild_Forecast_Ice_Bullet_Buff(this));
            CreateStandardBody(Category.Cat3);

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The launch force is deferred to finalization, so the creator must call
            // FinalizeSetup.
            apply_force_when_finalized = true;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null) {
                this.screen_source.TriggerPEMParticle(((Spell_Wild_Forecast)spell_source).iceShootParticle, MyPositionInPixels);
            }
        }
        public override void Die()
        {
            // Skips bullets already marked for removal, so a repeated Die call does not trigger
            // the explosion particle again.
            if (this.remove_me)
                return;
            this.screen_source.TriggerPEMParticle(((Spell_Wild_Forecast)spell_source).iceExplodeParticle, MyPositionInPixels);

            base.Die();
        }
    }
}
