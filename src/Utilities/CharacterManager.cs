/*
 * Enumerates player races and classes, both numbered implicitly from 0. PlayerRace runs from Human
 * = 0 to Serpentfolk = 18. PlayerClass runs from Duelist = 0 to DemonicWarlock = 35, and its blank
 * lines group entries without affecting numbering, so ArchMagus is 12. Inserting or reordering an
 * entry shifts every later value, changing any integer stored or compared against them.
 */
#region Using Statements
#endregion

namespace Runers.Utilities
{
    public enum PlayerRace
    {
        Human,
        Elf,
        Orc,
        Golem,
        Dryad,
        Centaur,
        Efreet,
        Shade,
        Wisp,
        Spirit,
        Dwarf,
        Gnome,
        Vampire,
        Demon,
        Genie,
        Chimera,
        Goblin,
        Fairy,
        Serpentfolk
    }

    public enum PlayerClass
    {
        Duelist,
        Barbarian,
        Soldier,
        SwampMummy,
        AncientMummy,

        Martyr,
        Highwayman,
        Bard,
        Cutpurse,
        Hitman,
        GhostAssassin,
        DeificAssassin,

        ArchMagus,
        WildMagus,
        RogueMagus,

        FarSeer,
        Visionary,
        WarDiviner,

        PaleLord,
        CorpseCreeper,
        SpiritKeeper,
        MysticOfTheMountains,
        MysticOfTheSeas,
        MysticOfTheSkies,

        PriestOfThoros,
        PriestOfKhanesh,
        PriestOfLokneish,
        CultistOfPrevnick,
        CultistOfKhanesh,
        CultistOfLokneish,
        WizardOfTheMind,
        MageOfTheFist,
        SorcererOfTheBody,
        ChaoticWarlock,
        WarlockOfTrials,
        DemonicWarlock,
    }


}
