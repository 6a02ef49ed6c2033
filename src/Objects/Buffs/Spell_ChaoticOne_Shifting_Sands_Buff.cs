/*
 * Defines a spell-sourced buff, built from entry 282 of the master buff list, whose hit reaction
 * spawns one Shifting Sands bullet from the spell that placed the buff. The triggered flag limits
 * this to the first hit reaction of each buff instance, and later hits do nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Runers.Objects.Enemies;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using ProjectMercury.Emitters;
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    class Spell_ChaoticOne_Shifting_Sands_Buff : Buff
    {
        private bool triggered;

        public Spell_ChaoticOne_Shifting_Sands_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[282];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override Buff Clone()
        {
            Spell_ChaoticOne_Shifting_Sands_Buff to_return = new Spell_ChaoticOne_Shifting_Sands_Buff(source);
            Copy(to_return);
            return to_return;
        }

        public static void OnHitReaction(Buff buff, Updatable target, ref Updatable source)
        {
            // The buff passed in must be this type, because the as-cast result is used without a
            // null check. The flag is set before the bullet is built, so one instance never spawns
            // twice.
            if (!(buff as Spell_ChaoticOne_Shifting_Sands_Buff).triggered)
            {
                (buff as Spell_ChaoticOne_Shifting_Sands_Buff).triggered = true;
                Spell_ChaoticOne_Shifting_Sands_Bullet scosb = new Spell_ChaoticOne_Shifting_Sands_Bullet(buff.source as Spell, -1, null);
                scosb.FinalizeSetup();
            }
        }
    }
}
