/*
 * Loads every font the game draws with from the given content manager once, in the constructor,
 * and exposes each as a public field for other code to read. Asset paths are relative to the
 * manager's root directory, and a missing asset makes Load throw, so the constructor fails.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Framework
{
    public class SpriteFonts
    {
        public SpriteFont GenericFont;
        public SpriteFont StringText;
        public SpriteFont StringTextSmall;
        public SpriteFont StringTextBold;
        public SpriteFont StringTextBig;
        public SpriteFont StringTextHuge;
        public SpriteFont FrameRateCounterFont;
        public SpriteFont MenuSpriteFont;
        public SpriteFont FloatingCombatTextFont;

        public SpriteFonts(ContentManager contentManager)
        {
            MenuSpriteFont = contentManager.Load<SpriteFont>(@"Fonts/menuFont");
            FrameRateCounterFont = contentManager.Load<SpriteFont>(@"Fonts/frameRateCounterFont");
            StringText = contentManager.Load<SpriteFont>(@"Fonts/stringText");
            StringTextSmall = contentManager.Load<SpriteFont>(@"Fonts/stringText");
            StringTextBold = contentManager.Load<SpriteFont>(@"Fonts/stringTextBold");
            StringTextBig = contentManager.Load<SpriteFont>(@"Fonts/stringTextBig");
            StringTextHuge = contentManager.Load<SpriteFont>(@"Fonts/stringTextHuge");
            FloatingCombatTextFont = contentManager.Load<SpriteFont>("Fonts/combat_text");
            GenericFont = contentManager.Load<SpriteFont>("Fonts/font");
        }
    }
    
}
