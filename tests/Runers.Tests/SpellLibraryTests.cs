using System.Collections.Generic;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;
using Xunit;
using Runes = Runers.Utilities.Enums.Runes;

namespace Runers.Tests
{
    /// <summary>The spell library: the spells a class starts with and the spells runes combine into.</summary>
    public class SpellLibraryTests
    {
        static SpellLibraryTests()
        {
            if (MasterSpellObject.master_spell_list.Count == 0)
                SpellBulletLibrary.InitializeSpellBulletLibrary();
            ClassLibrary.ClassListInit();
        }

        /// <summary>
        /// Every class's starting spell is built from its own entry of the master list.
        /// </summary>
        [Fact]
        public void EveryClassStartsWithItsOwnSpell()
        {
            Player player = new Player(-1);
            foreach (Class c in ClassLibrary.classes)
            {
                Spell spell = ClassLibrary.GetClassSpell(c.type, player, false, -1);
                Assert.Same(MasterSpellObject.master_spell_list[c.spell_data_id], spell.spell_data);
                Assert.True(spell.spell_data.IsClassSpell(), c.name);
            }
        }

        /// <summary>
        /// Each of the 285 rune combinations the combiner takes, in any order, finds one spell with
        /// exactly those runes, and that spell creates an instance of itself.
        /// </summary>
        [Fact]
        public void EveryRuneCombinationMakesItsOwnSpell()
        {
            Player player = new Player(-1);
            Runes[] runes = { Runes.Water, Runes.Fire, Runes.Air, Runes.Earth, Runes.Shock, Runes.Mind, Runes.Speed, Runes.Dark, Runes.Light, Runes.Entropy };
            HashSet<SpellData> made = new HashSet<SpellData>();
            for (int a = 0; a < 10; a++)
                for (int b = -1; b < 10; b++)
                    for (int c = -1; c < 10; c++)
                    {
                        if (b < 0 && c >= 0) continue;
                        Runes one = runes[a], two = b < 0 ? Runes.none : runes[b], three = c < 0 ? Runes.none : runes[c];
                        SpellData data = InventoryScreen.GetSpellDataFromRunes(one, two, three);
                        Assert.NotNull(data);
                        List<Runes> wanted = new List<Runes> { one, two, three };
                        List<Runes> held = new List<Runes> { data.rune1, data.rune2, data.rune3 };
                        wanted.Sort();
                        held.Sort();
                        Assert.Equal(wanted, held);
                        Assert.Same(data, data.CreateInstance(player, false, -1).spell_data);
                        made.Add(data);
                    }
            Assert.Equal(285, made.Count);
            Assert.Equal(285, SpellBulletLibrary.CountTotal());
        }

        /// <summary>The Ancient Laboratory's Shock Array entry builds a Shock Array.</summary>
        [Fact]
        public void AncientLaboratoryShockArrayBuildsItsOwnSpell()
        {
            Enemy_Ancient_Laboratory_SpellData.LoadSpellData();
            SpellData data = MasterSpellObject.master_spell_list[(int)Enums.MasterSpellList.AncientLaboratoryShockArray];
            Assert.IsType<Objects.Spells.Spell_Ancient_Laboratory_Shock_Array>(data.CreateInstance(new Player(-1), false, -1));
        }

        /// <summary>
        /// Blazing Dash's speed buff lasts its duration component, as other spell buffs do, also
        /// when a rune mod has lengthened the spell.
        /// </summary>
        [Fact]
        public void BlazingDashBuffLastsItsDurationComponent()
        {
            Spell dash = new Objects.Spells.Spell_BlazingDash(new Player(-1), false, -1) { duration = 2 };
            Buff buff = new Objects.Buffs.Spell_BlazingDash_Buff(dash);
            buff.TotalRecalculate();
            Assert.Equal(buff.GetComponent(0), buff.buff_duration);
        }
    }
}
