/*
 * An earth projectile for the forecast spell: the constructor attaches an on-hit buff, builds and
 * aims its physics body and plays the spell's fire sound. Each update while the body exists emits
 * the spell's earth trail particle at its position, and death emits the explosion particle before
 * base cleanup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;

using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Wild_Forecast_Earth_Bullet : Bullet{
        public Spell_Wild_Forecast_Earth_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
            base(94, unique_id_override, source,cast_data){

            this.applies_on_hit.Add(new Spell_Wild_Forecast_Earth_Bullet_Buff(this));

            // The body must exist before positioning and aiming, because both of those calls act
            // on it.
            this.CreateStandardBody(Category.Cat3);
            this.SetBodyPosition();//Set the position of the body
            this.SetDirectionRotationStandard(direction_radians);//This sets the velocity, and rotation of the body

            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);

            this.apply_force_when_finalized = true;
            
        }

        public override void Update(RunersTime time) {
            base.Update(time);
            if (this.body != null) {
                this.screen_source.TriggerPEMParticle((this.spell_source as Spell_Wild_Forecast).earthShootParticle, this.MyPositionInPixels);
            }
        }

        /// <summary>
        /// Returns early once the bullet is flagged for removal, so the explosion particle and
        /// base.Die run only for a bullet not yet removed.
        /// </summary>
        public override void Die(){

            //Create particle effect
            if (this.remove_me) return;
            this.screen_source.TriggerPEMParticle((this.spell_source as Spell_Wild_Forecast).earthExplodeParticle, this.MyPositionInPixels);
            
            base.Die();
        }
    }
}
