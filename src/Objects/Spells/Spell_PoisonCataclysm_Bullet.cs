/*
 * An instant poison blast for the Poison Cataclysm spell. The constructor places a Cat11 body at
 * the origin facing the same way as the caster, adds a large, short-lived orange-red light and
 * plays the explosion sound. FinalizeSetup does the actual work, hitting everything in range at
 * once and triggering the explosion particles.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_PoisonCataclysm_Bullet : Bullet
    {
        public Spell_PoisonCataclysm_Bullet(Spell spell_source, Vector2 origin, int unique_id_override, SpellCastData cast_data) :
            base(402, unique_id_override, spell_source, cast_data)
        {
            this.CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            this.body.Position = origin;
            this.body.Rotation = spell_source.owner.body.Rotation;
            this.direction = uber_Misc.GetDirectionVectorFromRadians(this.body.Rotation);
            LoadLight(screen_source, screen_source.mLightTexture, 35f, Color.OrangeRed, 1.0f, 2.0f, Krypton.Lights.ShadowType.Illuminated, true, true);
            if (this.light != null)
            {
                // The light's expire period is set to 0.1, so the flash is brief.
                this.light.expire_period = 0.1f;
            }
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
        }

        public override void FinalizeSetup()
        {
            // The area hit is centred on the body and uses current_bullet_size as its size. It
            // calls StandardAOEHit for each target and checks every victim type this bullet may
            // hit.
            uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size, new uber_Misc.AOEFunction(StandardAOEHit), GetPotentialAllVictimTypes());
            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
        }
    }
}
