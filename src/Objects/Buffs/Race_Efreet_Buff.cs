/*
 * Gives the player a race buff whose touch reaction puts a fire damage-over-time buff on the
 * touching updatable and plays a trigger sound. The sound id is registered in the constructor and
 * copied into clones.
 */
namespace Runers.Objects.Buffs
{
    using Runers.Objects;
    using Runers.Utilities;

    internal class Race_Efreet_Buff : Buff
    {
        /// <summary>
        /// Stays -1 until the constructor registers the trigger sound.
        /// </summary>
        private int trigger_sound = -1;

        public Race_Efreet_Buff(Updatable source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[0xd5];
            base.source_type = UpdatableType.Player;
            base.source = source;
            base.source_string = "Player's " + ((Player) source).player_race.benefit_title;
            this.trigger_sound = source.screen_source.RegisterSEMSoundEffect("sfx/spells/race_efreet_trigger");
        }

        public override Buff Clone()
        {
            // The constructor registers the sound again, and then the original id is copied over
            // it.
            Race_Efreet_Buff buff = new Race_Efreet_Buff(base.source) {
                trigger_sound = this.trigger_sound
            };
            base.Copy(buff);
            return buff;
        }

        public static void OnTouchReaction(Buff b, Updatable target, ref Updatable source)
        {
            // The damage buff is credited to b.source, and a fire particle is registered on each
            // reaction.
            Race_Efreet_DamageBuff buff = new Race_Efreet_DamageBuff(b.source);
            buff.SetParticle(source.screen_source.RegisterPEMParticle("particles/xml/DoT_fire"));
            UberLibrary.uber_Misc.ApplyBuffSimple(source, buff);
            // The cast requires b to be a Race_Efreet_Buff.
            source.screen_source.PlaySEMSoundEffect(source.body.Position, ((Race_Efreet_Buff) b).trigger_sound, 0.1f, 1);
        }
    }
}
