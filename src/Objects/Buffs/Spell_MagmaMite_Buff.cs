/*
 * Defines the magma mite buff a bullet applies, and keeps the cast data so the effect can go on
 * after the victim. RemovedCallback runs when the buff comes off and spawns a magma mite buff
 * placer at a slain entity's position.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_MagmaMite_Buff : Buff
    {
        private SpellCastData spell_cast_data;

        public Spell_MagmaMite_Buff(Updatable source, SpellCastData cast_data)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.MagmaMiteBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
            spell_cast_data = cast_data;
        }

        public override Buff Clone()
        {
            Spell_MagmaMite_Buff new_buff = new Spell_MagmaMite_Buff(source, spell_cast_data);
            Copy(new_buff);

            return new_buff;
        }

        public static void RemovedCallback(Buff b)
        {
            Entity a = b.afflicted_updatable as Entity;

            // A placer is spawned only when the entity's hp is at or below zero; it takes its
            // spell from the bullet that applied this buff.
            if (a.current_hp <= 0)
            {
                Spells.Spell_MagmaMite_Buff_Placer bp = new Spells.Spell_MagmaMite_Buff_Placer((b.source as Bullet).spell_source, a.body.Position, -1, (b as Spell_MagmaMite_Buff).spell_cast_data);
                bp.FinalizeSetup();
                bp.screen_source.objects.Add(bp);
            }
        }
    }
}
