/*
 * Implements a spell that owns ten child spells, created from master list entries 36 through 45,
 * and on each cast fires one of them picked by weighted random choice. The weights favour the
 * index whose total rune level is highest. This spell passes its component 0 to the chosen child
 * as a damage modifier and takes over the child's result and cooldown as its own. Update and Draw
 * pass each frame on to all ten children.
 */
using System.Collections.Generic;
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
    class Spell_JinxiesMastery : Spell
    {
        /// <summary>
        /// Index i in this list lines up with rune index i in Shoot, so the order of the Adds
        /// decides which child each rune favours.
        /// </summary>
        List<Spell> spell_list;
        public Spell_JinxiesMastery(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.JinxiesMastery, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/adapt_shoot");
            s_fire_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/adapt_hurt");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/adapt_self");
            // Filled only here, so Update, Draw and Shoot rely on Setup having run first.
            spell_list = new List<Spell>(10);
            spell_list.Add(MasterSpellObject.master_spell_list[36].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[37].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[38].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[39].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[40].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[41].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[42].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[43].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[44].CreateInstance(owner, true, -1));
            spell_list.Add(MasterSpellObject.master_spell_list[45].CreateInstance(owner, true, -1));
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            foreach (Spell spell in spell_list)
            {
                spell.Update(time);
            }
        }
        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            foreach (Spell spell in spell_list)
            {
                spell.Draw(time);
            }
        }
        public override float Shoot()
        {
            //First and foremost!
            if (!CheckReadyAndApplybuffs(true)) //Cannot shoot
            {
                return 0f;
            }
            // Component 1 is the extra weight added to the favoured child.
            float p_amount = GetComponent(this, 1);
            int max_index = 0;
            // Ties are settled by a coin flip at each tied index, so later ties win more often.
            // With indices 2, 5 and 8 tied, index 8 wins half the time and the other two win a
            // quarter each.
            for (int i = 0; i < 10; ++i)
            {
                if (GetTotalRuneLevel(i) > GetTotalRuneLevel(max_index))
                {
                    max_index = i;
                }
                else if (GetTotalRuneLevel(i) == GetTotalRuneLevel(max_index))
                {
                    max_index = Globals.RandomInt(2) == 0 ? max_index : i;
                }
            }
            // Every child starts at weight 50. With p_amount 50, the favoured child gets 100
            // against nine weights of 50.
            float[] multipliers = { 50f, 50f, 50f, 50f, 50f, 50f, 50f, 50f, 50f, 50f };
            multipliers[max_index] += p_amount;
            int spell_index = uber_Misc.RandomWeightedIndex(multipliers);
            spell_list[spell_index].base_damage_modifier = GetComponent(this, 0);
            float spell_result = spell_list[spell_index].Shoot();
            // The child's cooldown becomes this spell's cooldown, and the child is marked ready
            // again, so it can be picked on the very next cast.
            float ret = spell_list[spell_index].current_cooldown;
            spell_list[spell_index].ready = true;
            current_cooldown = ret;
            return spell_result;
        }
    }
}
