/*
 * Defines a buff built from entry 94 of the master buff list that lengthens the life of any bullet
 * it lands on. The apply callback adds the full buff duration to the bullet. The remove callback
 * takes back only the part of that time the buff had not yet used.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_FlashFreeze_Buff : Buff
    {

        public Spell_FlashFreeze_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[94];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }

        public static void ApplyCallback(Buff b)
        {
            // Only bullets are changed; any other afflicted updatable is left untouched by both
            // callbacks.
            if (b.afflicted_updatable.updatable_type == UpdatableType.Bullet)
                (b.afflicted_updatable as Bullet).duration += b.buff_duration;
        }

        public static void RemoveCallback(Buff b)
        {
            // Take a 3-second buff removed after 1 second: 2 seconds are subtracted, so the bullet
            // keeps the 1 second of extension it actually used.
            if (b.afflicted_updatable.updatable_type == UpdatableType.Bullet)
                (b.afflicted_updatable as Bullet).duration -= MathHelper.Clamp(b.GetTimeRemaining(b.source.screen_source.time), 0, float.MaxValue); // could be negative if buff expired before removal
        }
    }
}
