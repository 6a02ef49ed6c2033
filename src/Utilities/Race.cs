/*
 * Holds a playable race's display data and the delegate that applies its benefits.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Utilities
{
    public class Race
    {
        public string name;
        public PlayerRace type;
        public Texture2D icon;
        public string lore;
        public string benefit_title;
        public string benefits;
        public ApplyRaceBenefits apply_function;
    }
}
