/*
 * Builds a vertically stacked list of credit entries once in LoadContent, then scrolls it upward
 * and closes itself after reaching the end. AddString and AddTexture append entries with absolute
 * y positions, and AddString also advances the running bottom edge max_y, from which LoadContent
 * derives ending_y, the scroll offset at which the last entry sits at mid-screen. Update waits,
 * scrolls current_y one unit per update, then waits again before ExitScreen, while HandleInput
 * lets the player cancel, scrub with up and down, and click to launch coloured fireworks. Draw
 * offsets every entry by current_y, and particles are drawn after the sprite batch ends.
 */
using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;


namespace Runers.ScreenSystem {
	/// <summary>
	/// Scrolls the game credits, with logos and fireworks on mouse click.
	/// </summary>
	public class CreditsScreen : GameScreen {
		/// <summary>
		/// Seconds to wait: counts down from 3 before scrolling starts, then at the end counts back
		/// up from where it stopped (zero or just below) and exits once it passes 3.
		/// </summary>
		float delay = 3;

		/// <summary>
		/// Holds text entries and texture entries in display order; dividers are never stored and
		/// only move max_y.
		/// </summary>
		private List<CreditInfo> credits;
		/// <summary>
		/// Bottom edge of the laid-out credits; AddString uses it both as the anchor for default
		/// gaps and as the value it raises or adds to.
		/// </summary>
		int max_y;
		/// <summary>
		/// Scroll offset added to every entry's base_y when drawing; it starts at 0 and moves down
		/// toward ending_y, so the content moves up the screen.
		/// </summary>
		int current_y;
		/// <summary>
		/// Lowest allowed current_y, set at the end of LoadContent.
		/// </summary>
		int ending_y;

		/// <summary>
		/// Handles returned by the particle and sound registries, later passed to
		/// TriggerPEMParticle, GetPEMEmitter and PlaySEMSoundEffect.
		/// </summary>
		int particle_firework;
		int s_firework;


		/// <summary>
		/// Logo textures loaded in LoadContent and placed among the credit entries; each is drawn
		/// centred on its own bounds.
		/// </summary>
		Texture2D logo_nortatra;
		Texture2D logo_dortebex;
		Texture2D logo_elririo;
		Texture2D logo_xna;
		Texture2D logo_krypton;
		Texture2D logo_farseer;
		Texture2D logo_mercury;



		#region Initialization

		public CreditsScreen() {
			TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
			TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time);

			// SongLibrary holds no song 22; the credits keep the menu song they are shown over.
			song_id = 1;

			// Keeps the mouse cursor visible, since left clicks launch fireworks.
			HasCursor = true;
		}

		public override void LoadContent() {
			base.LoadContent();

			credits = new List<CreditInfo>();

			// The particle renderer and both registries are set up before RegisterPEMParticle and
			// RegisterSEMSoundEffect are called below.
			particle_renderer = new ProjectMercury.Renderers.SpriteBatchRenderer { GraphicsDeviceService = ScreenManager.GraphicsDeviceManager };
			particle_renderer.LoadContent(ScreenManager.Content);
			InitializePEM();
			InitializeSEM();

			particle_firework = RegisterPEMParticle("particles/non_spell_xml/firework");
			s_firework = RegisterSEMSoundEffect("sfx/menu/fireworks");

			logo_nortatra = ScreenManager.Content.Load<Texture2D>("UI/logos/kraken");
			logo_dortebex = ScreenManager.Content.Load<Texture2D>("UI/logos/logo_dortebex");
			logo_elririo = ScreenManager.Content.Load<Texture2D>("UI/logos/logo_elririo");

			logo_xna = ScreenManager.Content.Load<Texture2D>("UI/logos/logo_xna");
			logo_krypton = ScreenManager.Content.Load<Texture2D>("UI/logos/logo_krypton");
			logo_farseer = ScreenManager.Content.Load<Texture2D>("UI/logos/logo_farseer");
			logo_mercury = ScreenManager.Content.Load<Texture2D>("UI/logos/logo_mercury");



			// Textures placed at max_y plus an offset do not advance max_y, so the AddString calls
			// that follow must leave room for them through their own y.
			AddTexture(0, 360, DataLoader.UI_runers_logo);

			AddString(CreditType.Divider, 0, 320, "");

			// Trace: the divider above set max_y to 320, and 900 is larger, so this header lands
			// at y 900 and max_y becomes 900; the logo then goes at 1030, and the 300 divider,
			// being smaller than max_y, adds 300 to give 1200.
			AddString(CreditType.Header, 0, 900, GameText.CreditsScreenPresentedBy);
			AddTexture(0, max_y + 130, logo_nortatra, 0.5f);
			AddString(CreditType.Divider, 0, 300, "");


			// The paired runes at x -320 and 320 share the y the following header gets by default
			// (max_y + 80), so they flank its text on both sides.
			AddTexture(-320, max_y + 80, DataLoader.rune_water);
			AddTexture(320, max_y + 80, DataLoader.rune_fire);
			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenDesignProgrammed);
			AddString(CreditType.Person, 0, 0, "Daniel Harlow");
			AddString(CreditType.Person, 0, 0, "Peter Lindqvist");
			

			AddString(CreditType.Divider, 0, 50, "");

			AddTexture(-320, max_y + 80, DataLoader.rune_earth);
			AddTexture(320, max_y + 80, DataLoader.rune_air);
			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenArt);
			AddString(CreditType.Person, 0, 0, "Oscar Brenner");

			AddString(CreditType.Divider, 0, 50, "");

			AddTexture(-320, max_y + 80, DataLoader.rune_speed);
			AddTexture(320, max_y + 80, DataLoader.rune_mind);
			AddString(CreditType.Header, 0, 0, GameText.CreditScreenMusic);
			AddString(CreditType.Person, 0, 0, "Thomas Edward Carver");

			AddString(CreditType.Divider, 0, 50, "");

			AddTexture(-320, max_y + 80, DataLoader.rune_dark);
			AddTexture(320, max_y + 80, DataLoader.rune_light);
			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenSoundEffects);
			AddString(CreditType.Person, 0, 0, "Daniel Harlow");
			AddString(CreditType.Person, 0, 0, "Peter Lindqvist");


			AddString(CreditType.Divider, 0, 50, "");

			AddTexture(-320, max_y + 80, DataLoader.rune_shock);
			AddTexture(320, max_y + 80, DataLoader.rune_entropy);
			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenVoices);
			AddString(CreditType.Person, 0, 0, "Peter Lindqvist");
			AddString(CreditType.Person, 0, 0, "Laura Whitcombe");
			AddString(CreditType.Person, 0, 0, "Thomas Edward Carver");


			AddString(CreditType.Divider, 0, 50, "");

			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenSpecial);
			AddString(CreditType.Person, 0, 0, "Nora Ashby");
			AddString(CreditType.Person, 0, 0, "Laura Whitcombe");
			AddString(CreditType.Person, 0, 0, "Felix Rendall");
			




			// A zero-y divider advances max_y by 250, and the logo is centred on that new max_y
			// before the small 20 gap.
			AddString(CreditType.Divider, 0, 0, "");
			AddTexture(0, max_y, logo_dortebex, 0.3f);
			AddString(CreditType.Divider, 0, 20, "");

			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenFinalBoss);
			AddString(CreditType.Person, 0, 0, "Victor Hale");

			AddString(CreditType.Divider, 0, 50, "");


			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenProductDirector);
			AddString(CreditType.Person, 0, 0, "Simon Crane");

			AddString(CreditType.Divider, 0, 50, "");



			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenProducer);
			AddString(CreditType.Person, 0, 0, "Henry Blackwood");

			AddString(CreditType.Divider, 0, 50, "");



			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenAssistantProducer);
			AddString(CreditType.Person, 0, 0, "Leo Fairbanks");
			AddString(CreditType.Person, 0, 0, "Max Fairbanks");


			AddString(CreditType.Divider, 0, 50, "");


			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenVideoProducer);
			AddString(CreditType.Person, 0, 0, "Ben Fairbanks");

			AddString(CreditType.Divider, 0, 50, "");

			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenMarketingPR);
			AddString(CreditType.Person, 0, 0, "Clara Voss");
			AddString(CreditType.Person, 0, 0, "Marco Dellarosa");


			AddString(CreditType.Divider, 0, 200, "");
			AddTexture(0, max_y, logo_elririo);


			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenHeadQA);
			AddString(CreditType.Person, 0, 0, "Jonas Weber");

			AddString(CreditType.Divider, 0, 50, "");

			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenAccountManager);
			AddString(CreditType.Person, 0, 0, "Paolo Renzi");

			AddString(CreditType.Divider, 0, 50, "");


			// BigHeader gets the same spacing, font and colour as Header, but Draw underlines it.
			AddString(CreditType.BigHeader, 0, 0, GameText.CreditsScreenFunctionalityQA);

			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenOperationsManager);
			AddString(CreditType.Person, 0, 0, "Tomasz Nowicki");

			AddString(CreditType.Divider, 0, 50, "");


			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenJuniorQAProjectLead);
			AddString(CreditType.Person, 0, 0, "Pawel Zielinski");


			AddString(CreditType.Divider, 0, 50, "");

			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenQATechnicians);
			AddString(CreditType.Person, 0, 0, "Krzysztof Wrona");
			AddString(CreditType.Person, 0, 0, "Jakub Lis");




			AddString(CreditType.Divider, 0, 50, "");



			AddString(CreditType.BigHeader, 0, 0, GameText.CreditsScreenLocalizationQA);


			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenLQASeniorProjectCoordinator);
			AddString(CreditType.Person, 0, 0, "Martin Alvarez");

			AddString(CreditType.Divider, 0, 50, "");




			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenGermanLQATechnicians);
			AddString(CreditType.Person, 0, 0, "Ingrid Keller");
			AddString(CreditType.Person, 0, 0, "Lena Brandt");


			AddString(CreditType.Divider, 0, 50, "");

			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenRussianLQATechnicians);
			AddString(CreditType.Person, 0, 0, "Olga Sorokina");





			AddString(CreditType.Divider, 0, 200, "");


			// These four logos stack at 200-unit steps below max_y; the five zero-y dividers below
			// add 5 × 250 = 1250, which carries the closing line past the last logo at max_y +
			// 800.
			AddTexture(0, max_y + 200, logo_xna);
			AddTexture(0, max_y + 400, logo_farseer);
			AddTexture(0, max_y + 600, logo_mercury);
			AddTexture(0, max_y + 800, logo_krypton);






			AddString(CreditType.Divider, 0, 0, "");
			AddString(CreditType.Divider, 0, 0, "");
			AddString(CreditType.Divider, 0, 0, "");
			AddString(CreditType.Divider, 0, 0, "");
			AddString(CreditType.Divider, 0, 0, "");


			AddString(CreditType.Header, 0, 0, GameText.CreditsScreenThanksForPlaying);


			// Example: if max_y ends at 10000 and the virtual height is 720, ending_y is -9640,
			// and the last entry draws at -9640 + 10000 = 360.
			ending_y = -max_y + Resolution.VHeight / 2;
		}
		#endregion




		#region Update
		/// <summary>
		/// Works as a three-state machine on current_y and delay: before the end, with delay still
		/// positive, it only counts delay down; once delay is zero or below it scrolls one unit per
		/// update, so scroll speed follows the update rate; at or past ending_y it counts delay up
		/// and exits once it exceeds 3.
		/// </summary>
		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen) {
			// Passes false instead of coveredByOtherScreen, so the base update never sees this
			// screen as covered.
			base.Update(gameTime, otherScreenHasFocus, false);

			if (current_y <= ending_y) {
				delay += (float)gameTime.ElapsedGameTime.TotalSeconds;
				if (delay > 3) { ExitScreen(); }

			} else if (delay <= 0) {
				current_y -= 1;
			} else {
				delay -= (float)gameTime.ElapsedGameTime.TotalSeconds;
			}


			// Particles advance by the screen's step time rather than gameTime's elapsed time, and
			// keep updating during both waits.
			float dT = (float)time.stepTime.TotalSeconds;
			pem.Update(dT);
		}
		#endregion

		#region Draw
		public override void HandleInput(InputHelper input, GameTime gameTime) {
			base.HandleInput(input, gameTime);

			if (input.IsMenuCancel()) {
				ExitScreen();
			}

			// Sets a random release colour on the firework effect's first emitter before
			// triggering it, so each click gets a new colour; the cast and [0] index assume
			// GetPEMEmitter returns a List with at least one emitter.
			if (input.IsNewMouseButtonPress(MouseButtons.LeftButton)) {
				ProjectMercury.VariableFloat3 colVar = new ProjectMercury.VariableFloat3();
				colVar.Value = new Vector3(Globals.RandomFloat(), Globals.RandomFloat(), Globals.RandomFloat());
				((List<ProjectMercury.Emitters.Emitter>)GetPEMEmitter(particle_firework))[0].ReleaseColour = colVar;

				// The burst starts at the mouse coordinates as read, while the sound is played at
				// Vector2.Zero with 0.03f.
				TriggerPEMParticle(particle_firework, new Vector2(input.MouseState.X, input.MouseState.Y));
				PlaySEMSoundEffect(Vector2.Zero, s_firework, 0.03f);
			}


			// Down scrolls forward 6 per update and is clamped at ending_y, so holding it can
			// bring on the end wait early, even during the opening wait; up scrolls back 7 and
			// stops at 0, the starting offset.
			if (input.IsDownDown()) {
				current_y -= 6;
				if (current_y < ending_y)
					current_y = ending_y;
			}
			if (input.IsUpDown()) {
				current_y += 7;
				if (current_y > 0)
					current_y = 0;
			}
		}

		public override void Draw(GameTime gameTime) {
			base.Draw(gameTime);

			ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix());

			// Entries are drawn in insertion order at x 640 + base_x and y current_y + base_y;
			// textures use their centre as origin, so that point is the image centre.
			for (int i = 0; i < credits.Count; i++) {
				CreditInfo ci = credits[i];

				if (ci.texture != null) {
					ScreenManager.SpriteBatch.Draw(
						ci.texture,
						new Vector2(640 + ci.base_x, current_y + ci.base_y),
						null,
						Color.White,
						0,
						ci.texture.Bounds.Center.ToVector2(),
						ci.scale,
						SpriteEffects.None, 0);
				}
				// Texture entries keep the default empty string, so this skips them; headers and
				// big headers get the big font, yellow and scale 0.7, people the normal font,
				// white and scale 1.4.
				if ("" != ci.str) {
					SpriteFont font = (ci.type == CreditType.Header || ci.type == CreditType.BigHeader) ? ScreenManager.Fonts.StringTextBig : ScreenManager.Fonts.StringText;
					Color color = (ci.type == CreditType.Header || ci.type == CreditType.BigHeader) ? Color.Yellow : Color.White;
					float scale = (ci.type == CreditType.Header || ci.type == CreditType.BigHeader) ? 0.7f : 1.4f;

					Vector2 position = new Vector2(640 + ci.base_x, current_y + ci.base_y);


					uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, font, ci.str,
						position,
						HAlign.Center, VAlign.Middle,
						color, scale, true);

					if (ci.type == CreditType.BigHeader) {
						// The underline spans the scaled measured width at half the scaled height
						// below the centre, which is the text's bottom edge because it is drawn
						// vertically centred.
						Vector2 measure = font.MeasureString(ci.str) * scale;

						uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch,
							new Vector2(position.X - measure.X / 2, position.Y + measure.Y / 2 + 0),
							new Vector2(position.X + measure.X / 2, position.Y + measure.Y / 2 + 0), color);
					}
				}
			}


			// The batch is ended before DrawParticles, so particles are drawn over the credits.
			ScreenManager.SpriteBatch.End();
			DrawParticles(ParticleDepth.OverObjects);
			PostDraw(gameTime);
		}
		#endregion



		#region Accessor methods
		/// <summary>
		/// A y of 0 picks a default gap below max_y by type: 80 for headers and big headers, 50 for
		/// people, 250 for dividers. A y above max_y is then an absolute position and becomes the
		/// new max_y; any other y is added to max_y, and the entry keeps y as passed. Example: with
		/// max_y 1200, a person gets y 1250 and max_y becomes 1250.
		/// </summary>
		public void AddString(CreditType _type, int x, int y, String _text) {

			if (y == 0) {
				if (_type == CreditType.Header || _type == CreditType.BigHeader) {
					y = max_y + 80;
				}

				if (_type == CreditType.Person) {
					y = max_y + 50;
				}

				if (_type == CreditType.Divider) {
					y = max_y + 250;
				}
			}

			if (y > max_y) {
				max_y = y;
			} else {
				max_y += y;
			}


			// Dividers stop here after moving max_y, so they only create space and are never
			// drawn.
			if (_type == CreditType.Divider) { return; }

			CreditInfo ci = new CreditInfo(_type, _text);
			ci.base_x = x;
			ci.base_y = y;
			credits.Add(ci);
		}

		/// <summary>
		/// Adds a texture entry at the given absolute position without touching max_y, so callers
		/// compute y from max_y themselves.
		/// </summary>
		public void AddTexture(int x, int y, Texture2D texture, float scale = 1) {
			CreditInfo ci = new CreditInfo(texture, scale);
			ci.base_x = x;
			ci.base_y = y;
			credits.Add(ci);
		}

		/// <summary>
		/// Leaving restarts song 1 and sets the volume from the entry for song_id; entering plays
		/// song_id, so with song_id set to 1 both play the same song.
		/// </summary>
		public override void LeaveScreen() {
			ScreenManager.SongPlay(1);
			ScreenManager.SongVolume(SongLibrary.songs[song_id].volume);
		}
		public override void EnterScreen() {
			ScreenManager.SongPlay(song_id);
			ScreenManager.SongVolume(SongLibrary.songs[song_id].volume);
		}
		#endregion



		/// <summary>
		/// One laid-out credit: a string with its type, or a texture with its scale, plus the
		/// absolute layout position set by AddString or AddTexture.
		/// </summary>
		private class CreditInfo {
			public string str = "";
			public Texture2D texture;
			public CreditType type;
			public float scale = 1;
			public int base_x;
			public int base_y;



			public CreditInfo(CreditType _type, string _text) {
				str = _text;
				type = _type;

			}
			/// <summary>
			/// Texture entries keep str empty and type at its default, Divider; Draw checks only
			/// texture and str, so the type has no effect for them.
			/// </summary>
			public CreditInfo(Texture2D _texture, float _scale = 1) {
				texture = _texture;
				scale = _scale;
			}

		}

		/// <summary>
		/// Divider only shapes spacing in AddString; Header and BigHeader share layout and style,
		/// and BigHeader adds an underline.
		/// </summary>
		public enum CreditType { Divider, Header, Person, BigHeader }
	}
}
