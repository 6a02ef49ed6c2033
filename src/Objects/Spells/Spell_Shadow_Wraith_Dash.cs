/*
 * A spell that registers its fire and explode sounds at volume 0.1 and gives its caster the dash
 * buff. On Shoot it plays a trail particle at the owner and returns the global cooldown.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;


namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_Dash : Spell
    {
        public Spell_Shadow_Wraith_Dash(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ShadowWraithDash, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Shadow_Wraith_Dash_Buff(this));
            }
        }

        public override float Shoot()
        {
            // Returns 0 with no particle when the spell isn't ready; otherwise the buffs are
            // applied and the caller gets the global cooldown.
            if (!CheckReadyAndApplybuffs(true)) { return 0f; }

            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);

            return GetCurrentGlobalCooldown();
        }
    }
}
