/*
 * Holds four static lists of spell, bullet, buff and buff placer data, each created empty with
 * room for 500 entries and shared program-wide; instances carry no state.
 */
using System.Collections.Generic;
using Runers.Utilities;

namespace Runers.Objects
{
    public class MasterSpellObject
    {
        public MasterSpellObject() { }

        public static List<SpellData> master_spell_list = new List<SpellData>(500);
        public static List<BulletData> master_bullet_list = new List<BulletData>(500);
        public static List<BuffData> master_buff_list = new List<BuffData>(500);
        public static List<BuffPlacerData> master_buff_placer_list = new List<BuffPlacerData>(500);
    }
}
