/*
 * Defines a spell whose shoot call creates a beam bullet linking two Updatable objects, finalizes
 * it and adds it to the spell's bullet list. Setup loads its fire and explode sounds and a hit
 * particle.
 */
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.ScreenSystem;
using Runers.Utilities;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_ConnectingBeam : Spell
    {
        /// <summary>
        /// Passes 407 to the Spell base together with the owner, setup flag and id override.
        /// </summary>
        public Spell_ChaoticOne_ConnectingBeam(Updatable owner, bool setup, int unique_id_override)
            : base(407, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            #region Load in the assets
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            this.s_fire_volume = 0.07f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            this.s_explode_volume = 0.1f;

            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/power_shock_hit");
            #endregion
        }

        public void shoot(Updatable from, Updatable to)
        {
            Spell_ChaoticOne_ConnectingBeam_Bullet bul = new Spell_ChaoticOne_ConnectingBeam_Bullet(this, from, to, -1, null);
            // The bullet is finalized before it joins bullets.
            bul.FinalizeSetup();
            this.bullets.Add(bul);
        }
    }
}
