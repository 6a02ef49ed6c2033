/*
 * A buff that, whenever its holder loses a positive amount of health, has a chance to apply a
 * Trait_Toughen_Buff to that holder. The applied buff is weaker at higher levels, and each trigger
 * also plays a sound and a particle effect. The constructor registers that sound and particle on
 * the source's screen, so the source and its screen_source must exist when the buff is built.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Trait_Toughen_Buff_Applier : Buff
    {
        public int level;
        int trigger_sound = -1;
        int trigger_particle = -1;

        public Trait_Toughen_Buff_Applier(Updatable source, int inputLevel) {
            buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.ToughenBuffApplier];
            source_type = UpdatableType.Player;

            this.source = source;
            this.level = inputLevel;
            trigger_sound = source.screen_source.RegisterSEMSoundEffect("sfx/player/toughen_trigger");
            trigger_particle = source.screen_source.RegisterPEMParticle("particles/non_spell_xml/toughen_trigger");
        }

        /// <summary>
        /// Expects b to be a Trait_Toughen_Buff_Applier, because its level and registered sound and
        /// particle are read through the cast below. Zero or negative amounts never trigger it.
        /// </summary>
        public static void HealthLossReaction(Buff b, float amount, Hittable.RemoveHealthType type)
        {
            if (amount <= 0) return;

            int rand = Globals.RandomInt(100);
            // The effect fires only when the roll is below 10.
            if (rand < 10)
            {
                Trait_Toughen_Buff_Applier asconv = (b as Trait_Toughen_Buff_Applier);
                Trait_Toughen_Buff removal = new Trait_Toughen_Buff(b.source);
                // The copy returned by DeepCopy is edited, not the buff_data the
                // Trait_Toughen_Buff started with. For example, level 3 subtracts 0.10 × 2 = 0.20
                // from damage_input, and level 1 subtracts nothing.
                removal.buff_data = removal.buff_data.DeepCopy();
                removal.buff_data.damage_input -= 0.10f * (asconv.level - 1);

                uber_Misc.ApplyBuffSimple(b.afflicted_updatable, removal);
                // source_string is set only after the buff has been handed to ApplyBuffSimple.
                removal.source_string = "Player's Toughen";

                asconv.afflicted_updatable.screen_source.PlaySEMSoundEffect(asconv.afflicted_updatable.body.Position, asconv.trigger_sound, 0.08f, 7);
                asconv.afflicted_updatable.screen_source.TriggerPEMParticle(asconv.trigger_particle, asconv.afflicted_updatable.MyPositionInPixels);
            }
        }
    }
}
