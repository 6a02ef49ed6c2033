namespace Runers.Utilities
{
    /// <summary>
    /// Master spell ids under the names the challenge loadouts give them; each is the index of a
    /// spell in MasterSpellObject.master_spell_list.
    /// </summary>
    static class SpellID
    {
        public const int IceNova = (int)Enums.MasterSpellList.FlashFreeze;
        public const int EarthWall = (int)Enums.MasterSpellList.Fortify;
        public const int IceShield = (int)Enums.MasterSpellList.Bubble;
        public const int SupportStaffBoost = (int)Enums.MasterSpellList.PowerWell;
        public const int ManaBoost = (int)Enums.MasterSpellList.Clarity;
        public const int ParryStaffBoost = (int)Enums.MasterSpellList.Assurance;
        public const int ManaBoost2 = (int)Enums.MasterSpellList.Meditate;
        public const int Purgeme = (int)Enums.MasterSpellList.Penitence;
    }
}
