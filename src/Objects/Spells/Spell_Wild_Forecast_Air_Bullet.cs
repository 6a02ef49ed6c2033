/*
 * Builds a standard projectile for the Wild Forecast spell's air variant that emits that spell's
 * air trail while it exists and its air explosion when it dies. It casts spell_source to
 * Spell_Wild_Forecast to read those particles, so it has to be fired by that spell.
 */
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Wild_Forecast_Air_Bullet : Bullet
    {
        public Spell_Wild_Forecast_Air_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(93, unique_id_override, source, cast_data)
        {
            // Standard body in collision category 3; the push in the travel direction is applied
            // when the bullet is finalised.
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // Emits only while the body still exists, since the base update may have removed
                // it.
                this.screen_source.TriggerPEMParticle(((Spell_Wild_Forecast)spell_source).airShootParticle, MyPositionInPixels);
            }
        }

        /// <summary>
        /// The remove_me check means the explosion particle fires only once, even if Die is called
        /// again.
        /// </summary>
        public override void  Die()
        {
	         if (remove_me)
            {
                return;
            }
	         //start new emitters
            this.screen_source.TriggerPEMParticle(((Spell_Wild_Forecast)spell_source).airExplodeParticle, MyPositionInPixels);
            base.Die();
        }
    }
}
