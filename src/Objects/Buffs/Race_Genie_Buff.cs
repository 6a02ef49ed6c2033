/*
 * Gives a player a reaction to losing health: each positive loss plays a sound and particle at the
 * player and applies a fresh Race_Genie_BuffBuff that changes one randomly chosen stat by an
 * amount scaled from the loss. The constructor registers the sound and particle once and keeps
 * their ids for HealthLossReaction to use.
 */
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Race_Genie_Buff : Buff
    {
        /// <summary>
        /// Stays -1 until the constructor stores the ids returned by the screen's sound and
        /// particle registration.
        /// </summary>
        int trigger_sound = -1;
        int trigger_particle = -1;

        /// <summary>
        /// source must be a Player: the as-cast gives null for anything else, and reading
        /// player_race then throws.
        /// </summary>
        public Race_Genie_Buff(Updatable source) // Must pass a buffer object to the constructor
        {
            buff_data = MasterSpellObject.master_buff_list[228]; // This is the asset structure key.
            source_type = UpdatableType.Player;

            this.source = source;
            this.source_string = "Player's " + (source as Player).player_race.benefit_title;

            trigger_sound = source.screen_source.RegisterSEMSoundEffect("sfx/spells/race_genie_trigger");
            trigger_particle = source.screen_source.RegisterPEMParticle("particles/xml/race_genie_trigger");
        }

        public override Buff Clone()
        {
            // The constructor registers the sound and particle again; the two ids are then set to
            // this buff's own.
            Race_Genie_Buff clone = new Race_Genie_Buff(this.source);

            clone.trigger_sound = this.trigger_sound;
            clone.trigger_particle = this.trigger_particle;

            Copy(clone);

            return clone;
        }

        public static void HealthLossReaction(Buff b, float amount, Hittable.RemoveHealthType type)
        {
            // A zero or negative amount returns before any sound, particle or buff.
            if (amount <= 0) return;
            
            // b must be a Race_Genie_Buff, since its sound and particle ids are read from the cast
            // result.
            Race_Genie_Buff rgb = b as Race_Genie_Buff;

            rgb.afflicted_updatable.screen_source.PlaySEMSoundEffect(rgb.afflicted_updatable.body.Position, rgb.trigger_sound, 0.08f, 7);
            rgb.afflicted_updatable.screen_source.TriggerPEMParticle(rgb.trigger_particle, rgb.afflicted_updatable.MyPositionInPixels);

            Race_Genie_BuffBuff bb = new Race_Genie_BuffBuff(b.source);
            uber_Misc.ApplyBuffSimple(b.afflicted_updatable, bb);

            // With a loss of 10, amt is 0.5, so case 0 sets cooldown to 0.9, case 4 sets
            // bullet_size to 1.5, case 6 sets move_speed to 1.15 and case 8 sets damage_input to
            // 0.75.
            float amt = amount / 20;
            int rand = Globals.RandomInt(12);
            switch (rand)
            {
                case 0: bb.cooldown = 1 - amt * 0.2f; break;
                case 1: bb.global_cooldown = 1 - amt * 0.2f; break;
                case 2: bb.bullet_density = 1 + amt; break;
                case 3: bb.bullet_duration = 1 + amt; break;
                case 4: bb.bullet_size = 1 + amt; break;
                case 5: bb.bullet_speed = 1 + amt; break;
                case 6: bb.move_speed = 1 + amt * 0.3f; break; // Weaker due to it's strength.
                case 7: bb.crit_damage_output = 1 + amt; break;
                case 8: bb.damage_input = 1 - amt * 0.5f; break;
                case 9: bb.damage_output = 1 + amt * 0.5f; break;
                case 10: bb.density = 1 + amt; break;
                case 11: bb.crit_damage_input = 1 - amt; break;
            }

            // The stat is set after the buff is applied, so the entity's stats are recalculated
            // here to take it in; afflicted_updatable must be an Entity.
            bb.CreateIconsFromCurrentStats();

            (b.afflicted_updatable as Entity).RecalculateStats();

        }

        
    }
}
