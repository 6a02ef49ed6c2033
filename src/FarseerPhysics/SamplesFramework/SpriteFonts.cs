using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace FarseerPhysics.SamplesFramework
{
    /// <summary>
    /// A container for the various fonts used in the sample framework.
    /// </summary>
    public class SpriteFonts
    {
        public SpriteFont DefaultFont;
        public SpriteFont GameFont;
        public SpriteFont GenericFont;
        public SpriteFont DetailsFont;
        public SpriteFont FrameRateCounterFont;
        public SpriteFont MenuSpriteFont;
        public SpriteFont FloatingCombatTextFont;
        public SpriteFont StringText;
        public SpriteFont StringTextBig;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpriteFonts"/> class.
        /// </summary>
        /// <param name="contentManager">Content manager to load the fonts from.</param>
        public SpriteFonts(ContentManager contentManager)
        {
            // Each name is an asset path under the content root. A missing font makes Load throw,
            // so construction fails.
            MenuSpriteFont = contentManager.Load<SpriteFont>("Fonts/menuFont");
            FrameRateCounterFont = contentManager.Load<SpriteFont>("Fonts/frameRateCounterFont");
            DetailsFont = contentManager.Load<SpriteFont>("Fonts/detailsFont");
            FloatingCombatTextFont = contentManager.Load<SpriteFont>("Fonts/combat_text");
            // GenericFont is loaded from the asset named "font", not "genericFont".
            GenericFont = contentManager.Load<SpriteFont>("Fonts/font");
            GameFont = contentManager.Load<SpriteFont>("Fonts/gamefont");
            StringText = contentManager.Load<SpriteFont>("Fonts/stringText");
            StringTextBig = contentManager.Load<SpriteFont>("Fonts/stringTextBig");
            // DefaultFont is loaded last. Load order does not matter, because each field gets its
            // own asset.
            DefaultFont = contentManager.Load<SpriteFont>("Fonts/defaultFont");
        }
    }
}
