using Runers.Objects;

namespace Runers.Utilities
{
    /// <summary>
    /// A mod rolled onto a rune (RuneModLibrary.SelectMod): a prefix or suffix name and the stat
    /// multipliers it gives, held in a Buff so they combine like buff stats.
    /// </summary>
    public class RuneMod
    {
        public string name = "";
        public bool prefix;
        public int rarity;
        public int min_level, max_level;
        public Buff stats = new Buff();
    }

    /// <summary>
    /// A mod template of RuneModLibrary.mods: up to ten stats, each rolled between its min and
    /// max value.
    /// </summary>
    public class RuneModItem
    {
        public string name = "";
        public bool prefix;
        public int rarity;
        public int min_level, max_level;
        public RuneModLibrary.stat[] stat = new RuneModLibrary.stat[10];
        public float[] valuemin = new float[10];
        public float[] valuemax = new float[10];
    }
}
