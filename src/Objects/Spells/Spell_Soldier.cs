/*
 * Soldier spell. After the base setup, Setup registers the fire and explode sounds and adds one
 * Spell_Soldier_Buff to the caster buffs, guarded by BuffsNotSetup. Shoot creates no bullets, so a
 * cast only runs the readiness check and applies the buffs.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Soldier : Spell
    {
        public Spell_Soldier(Updatable owner, bool setup, int unique_id_override)
            : base(24, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = .100f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .100f;

            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Soldier_Buff(this));
            }
        }
        public override float Shoot()
        {
            // Returns 0 when not ready, and the global cooldown otherwise.
            if (!CheckReadyAndApplybuffs())
                return 0;

            return GetCurrentGlobalCooldown();
        }
    }
}
