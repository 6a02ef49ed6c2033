using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// The game screen of a tutorial: a tutorial floor with the tutorial overlay on top of it.
    /// Without a topic it runs the complete tutorial (TutorialGameOverlayScreen); with one, the
    /// topic tutorial of that name.
    /// </summary>
    public class TutorialScreen : PhysicsGameScreen
    {
        private Enums.TutorialID topic;
        private bool has_topic;

        public TutorialScreen()
        {
            screen_type = PhysicsScreenType.Tutorial;
        }

        public TutorialScreen(Enums.TutorialID topic)
            : this()
        {
            this.topic = topic;
            has_topic = true;
        }

        /// <summary>
        /// The overlay goes on once this screen is on the stack, so it sits above it.
        /// </summary>
        public override void EnterScreen()
        {
            base.EnterScreen();
            TutorialGameOverlayScreen overlay = CreateOverlay();
            overlay.tutorial_id = topic;
            ScreenManager.Tutorial_Overlay_Screen = overlay;
            ScreenManager.AddScreen(overlay);
        }

        private TutorialGameOverlayScreen CreateOverlay()
        {
            if (has_topic)
            {
                switch (topic)
                {
                    case Enums.TutorialID.ControlsUI: return new TutorialOverlayControlsUI(ScreenManager, this);
                    case Enums.TutorialID.EnemiesObjectsItems: return new TutorialOverlayEnemies(ScreenManager, this);
                    case Enums.TutorialID.BasicSpells: return new TutorialOverlayBasicSpells(ScreenManager, this);
                    case Enums.TutorialID.AdvancedSpells: return new TutorialOverlayAdvancedSpells(ScreenManager, this);
                    case Enums.TutorialID.Rooms: return new TutorialOverlayRooms(ScreenManager, this);
                    case Enums.TutorialID.CharacterImprovement: return new TutorialOverlayCharacterImprovement(ScreenManager, this);
                }
            }
            return new TutorialGameOverlayScreen(ScreenManager, this);
        }
    }
}
