/*
 * Implements a self-cast spell that puts a Mindlessness buff and a Mindlessness debuff in its
 * caster list. A cast runs the shared ready-and-apply check and then plays a particle and a sound
 * at the owner. Its cooldown is component 2 scaled by the owner's cooldown.
 */
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_Mindlessness : Spell
    {
        public Spell_Mindlessness(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.Mindlessness, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mindlessness_shoot");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mindlessness_shoot");
            // The caster list gets the pair only when BuffsNotSetup reports true.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Mindlessness_Buff(this));
                applies_on_caster.Add(new Spell_Mindlessness_Debuff(this));
            }
        }
        /// <summary>
        /// Example: component 2 = 4 with an owner cooldown of 0.5 gives 2. With no owner the
        /// multiplier is 1, so the result is 4.
        /// </summary>
        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 2) * (owner == null ? 1.0f : owner.GetCurrentCooldown());
        }
        public override float Shoot()
        {
            //First and foremost!
            if (CheckReadyAndApplybuffs(true)) //Can shoot
            {
                screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                // Returns the global cooldown after a cast, and 0 otherwise.
                return GetCurrentGlobalCooldown();
            }
            return 0.0f; //Cannot shoot, just return.
        }
    }
}
