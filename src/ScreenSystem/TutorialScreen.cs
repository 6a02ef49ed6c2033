using Microsoft.Xna.Framework;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;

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
        /// The tutorial's player is of the first class, holding its class spell and the magic
        /// missile the slides speak of in slot 1.
        /// </summary>
        public override void LoadContent()
        {
            Player player = RoomController.MyPlayer();
            player.player_class = ClassLibrary.SelectClass(0);
            player.spells[0] = ClassLibrary.GetClassSpell(player.player_class.type, player, false, -1);
            player.spells[1] = new Spell_MagicMissile(player, false, -1);
            base.LoadContent();
        }

        /// <summary>
        /// The tutorial floor is a single empty room; the overlay brings in what each slide needs.
        /// </summary>
        protected override void BuildFloor(int level)
        {
            BuildSingleRoomFloor();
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
            overlay.FinalizeSetup();
        }

        /// <summary>
        /// The overlay decides which of the player's keys reach the game on each slide.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            if (ScreenManager.Tutorial_Overlay_Screen != null)
                ScreenManager.Tutorial_Overlay_Screen.ThrottleControls(ref input);
            base.HandleInput(input, gameTime);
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
