/*
 * Sets up a class spell that plays an air wave sound and puts one Spell_Sorcerer_Body_Buff on the
 * caster; casting it does nothing else.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// A class spell whose whole effect is the caster buff applied by the cast.
    /// </summary>
    class Spell_Sorcerer_Body : Spell
    {
        public Spell_Sorcerer_Body(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.ClassSorcererBody, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            this.s_fire_volume = .07f;

            // The buff goes into applies_on_caster only while BuffsNotSetup holds, so calling
            // Setup again does not add a second copy.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Sorcerer_Body_Buff(this));
            }
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // A cast that passed the check returns the current global cooldown; a failed check has
            // already returned 0.
            return GetCurrentGlobalCooldown();
        }
    }
}
