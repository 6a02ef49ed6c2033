/*
 * A spell driven by a trait rather than by cast input. Setup registers its explosion sound and its
 * trail and explosion particles. Shoot(level) fires one bullet along the owner's rotation with its
 * damage scaled by the level passed in.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Trait_Excess_Energy_Spell : Spell
    {
        public Trait_Excess_Energy_Spell(Updatable owner, bool setup, int unique_id_override) :
            base((int)Utilities.Enums.MasterSpellList.TraitExcessEnergy, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/race_shade_explode");
            s_explode_volume = 0.04f;

            particle_trail = screen_source.RegisterPEMParticle("particles/non_spell_xml/trait_excess_energy_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/non_spell_xml/trait_excess_energy_explode");
        }

        /// <summary>
        /// This overload makes no readiness check and always returns 0. The scaling happens after
        /// FinalizeSetup, so it multiplies the finalized damage: level 3 triples it, and level 0
        /// gives a harmless bullet.
        /// </summary>
        public float Shoot(int level)
        {
            Trait_Excess_Energy_Bullet bullet = new Trait_Excess_Energy_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullet.damage *= level;
            bullets.Add(bullet);
            return 0;
        }
    }
}
