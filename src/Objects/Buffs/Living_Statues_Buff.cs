/*
 * Buff whose holder, when hit while its active state is Draw, fires a spell from its own position.
 * The constructor creates that spell once through CreateOwnerlessSpell, and each qualifying hit
 * reuses it.
 */
using UberLibrary;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Living_Statues_Buff : Buff
    {
        bool triggered = false;
        SpellCastData spell_cast_data;
        Living_Statues_Spell spell;
        public Living_Statues_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(short)321];
            this.source_type = UpdatableType.Spell;
            this.source = source;
            this.spell = (Living_Statues_Spell)Spell.CreateOwnerlessSpell((short)426, UpdatableType.Enemy, source.screen_source);
        }

        public static void OnHitReaction(Buff buff, Updatable target, ref Updatable source, ref float damage)
        {
            // The target is cast to Enemy, so this callback assumes the buff sits only on enemies;
            // damage and source pass through unchanged.
            if (((Enemy)target).active == ActiveState.Draw)
            {
                ((Living_Statues_Buff)buff).spell.Shoot(target.body.Position);
            }
        }
    }
}
