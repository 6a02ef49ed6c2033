/*
 * Marks a unit with the buff at master buff list index 192, which is tied to a Wild Spirit bullet.
 * The buff keeps the cast data and a bullet id so that OnDieFunc can launch a replacement bullet
 * from the afflicted unit's position. Clone carries both of those values into the copy.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    class Spell_WildSpirit_Buff :  Buff
    {
        /// <summary>
        /// Handed unchanged to the replacement bullet that OnDieFunc creates, so the new bullet
        /// gets the same cast data.
        /// </summary>
        private SpellCastData spell_cast_data;
        /// <summary>
        /// Starts at -1 and is reused as the unique id override of the bullet spawned on death.
        /// </summary>
        public int bullet_id = -1;
        public Spell_WildSpirit_Buff(Updatable source, SpellCastData cast_data)
        {
            buff_data = MasterSpellObject.master_buff_list[192];
            source_type = UpdatableType.Bullet;
            this.source = source;
            spell_cast_data = cast_data;
        }

        public override Buff Clone()
        {
            Spell_WildSpirit_Buff temp = new Spell_WildSpirit_Buff(source, spell_cast_data);
            // Copy fills the base buff fields, and bullet_id is then assigned explicitly so the
            // clone spawns its bullet with the same id.
            Copy(temp);
            temp.bullet_id = this.bullet_id;
            return temp;
        }

        public static new void OnDieFunc(Buff b)
        {
            //b.source is the bullet
            Runers.Objects.Spell owner_spell = (b.source as Runers.Objects.Spells.Spell_WildSpirit_Bullet).spell_source;
            Spell_WildSpirit_Buff wild_possession_buff = b as Spell_WildSpirit_Buff;

            // The new bullet starts at the afflicted unit's body position and faces a random angle
            // from RandomFloat(2π).
            Spell_WildSpirit_Bullet bullet = new Spell_WildSpirit_Bullet(owner_spell, wild_possession_buff.afflicted_updatable.body.Position, Globals.RandomFloat((float)Math.PI * 2), wild_possession_buff.bullet_id, wild_possession_buff.spell_cast_data);
            // Setup is finalized before the bullet goes into the owning spell's list, so it is
            // never added half-configured.
            bullet.FinalizeSetup();
            owner_spell.bullets.Add(bullet);
        }

    }
}
