/*
 * A buff whose effect is re-rolled on each total recalculation: one of eight stat multipliers is
 * picked at random, and the first icon description is rewritten to say which one. The constructor
 * binds it to buff data entry 259 and marks its source type as a pickup.
 */
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_FallenPaladins_Buff : Buff
    {
        public Spell_FallenPaladins_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[259];
            source_type = UpdatableType.Pickup;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // The switch handles values 0 to 7, one stat per case; each case sets a single
            // multiplier and its text, and this method does not reset any multiplier set by an
            // earlier roll.
            int pick = Utilities.Globals.RandomInt(8);

            switch(pick)
            {
                case 0:
                    buff_data.icon_descriptions[0] = "Damage increased by 20%";
                    damage_output = 1.2f;
                    break;
                case 1:
                    buff_data.icon_descriptions[0] = "Cooldown decreased by 30%";
                    cooldown = .7f;
                    break;
                case 2:
                    buff_data.icon_descriptions[0] = "Defense increased by 20%";
                    // Defense is a lower incoming damage multiplier: at 0.8, a hit of 10 lands as
                    // 8, which is the 20% in the text.
                    damage_input = .8f;
                    break;
                case 3:
                    buff_data.icon_descriptions[0] = "Global cooldown decreased by 50%";
                    global_cooldown = .5f;
                    break;
                case 4:
                    buff_data.icon_descriptions[0] = "Bullet duration increased by 30%";
                    bullet_duration = 1.3f;
                    break;
                case 5:
                    buff_data.icon_descriptions[0] = "Bullet speed increased by 30%";
                    bullet_speed = 1.3f;
                    break;
                case 6:
                    buff_data.icon_descriptions[0] = "Bullet size increased by 30%";
                    bullet_size = 1.3f;
                    break;
                case 7:
                    buff_data.icon_descriptions[0] = "Body density increased by 60%";
                    density = 1.6f;
                    break;
            }
        }
    }
}
