/*
 * Spell that applies two caster buffs and rebuilds the second buff's spell lock before each cast,
 * so that only one slot stays usable. Shoot finds its own slot, maps it to a paired slot and locks
 * every other slot from 0 to 4. Only then does it apply the buffs, so the lock is current when the
 * debuff lands.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Enrage : Spell
    {
        public Spell_Enrage(Updatable owner, bool setup, int unique_id_override) :
            base(104, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/berserk_shoot");
            s_fire_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/berserk_shoot");
            if (BuffsNotSetup())
            {
                // Order matters: Shoot reads applies_on_caster[1], which is this debuff because it
                // is added second.
                applies_on_caster.Add(new Buffs.Spell_Enrage_Buff(this));
                applies_on_caster.Add(new Buffs.Spell_Enrage_Debuff(this));
            }
        }

        public override float Shoot()
        {
            // The explicit ApplyBuffs call below runs only after the lock list has been rebuilt.
            if (!CheckReadyAndApplybuffs(false))
            {
                return 0;
            }

            // Gives -1 if the spell is not in owner.spells; -1 and slot 0 pass through the swaps
            // below unchanged.
            int current_index = owner.spells.FindIndex(s => s != null && s.unique_instance_id == unique_instance_id);
            // Slots pair up as 1 with 2 and 3 with 4; e.g. Enrage in slot 3 leaves slot 4
            // unlocked.
            if (current_index == 1)
            {
                current_index = 2;
            }
            else if (current_index == 2)
            {
                current_index = 1;
            }
            else if (current_index == 3)
            {
                current_index = 4;
            }
            else if (current_index == 4)
            {
                current_index = 3;
            }

            applies_on_caster[1].buff_data.spell_lock.Clear();
            // With current_index 4 the lock list becomes 0, 1, 2, 3; with -1 all five slots are
            // locked.
            for (int i = 0; i < 5; i++)
            {
                if (i != current_index)
                {
                    applies_on_caster[1].buff_data.spell_lock.Add(i);
                }
            }

            UberLibrary.uber_Misc.ApplyBuffs(owner, this, BuffSourceList.AppliesToCaster);
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
