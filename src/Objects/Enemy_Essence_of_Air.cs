/*
 * Defines an air elemental enemy. The constructor overwrites the base Enemy stats. LoadContent
 * registers the death and hurt effects and four three-frame directional animations from one sheet,
 * assigns the shared sound and 4-direction texture callbacks, builds the body and attaches a white
 * light. LoadBehaviors gives it a fresh behavior manager with one wander behavior and nine spells,
 * all added with identical parameters. Contacts are handled by the wall-only collision routine,
 * and InitDropTable rebuilds the loot entries, adding four more when the enemy is a champion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using UberLibrary;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Essence_of_Air : Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior in LoadBehaviors; the wander settings at the end of
        /// that method are written through it.
        /// </summary>
        private int behavior_Wander;

        /// <summary>
        /// The base constructor runs first with the screen and id override, so every assignment
        /// below replaces whatever the base set for these fields.
        /// </summary>
        public Enemy_Essence_of_Air(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryEssenceOfAirName;
            unique_object_id = 77;

            // These stats are in place before LoadContent calls CreateStandardBody, because the
            // constructor always finishes first.
            base_move_speed = 17f;
            base_hp = 30;
            base_density = 60f;
            body_size = 0.3f;

            xp = 7f;

            entity_type = Runers.Utilities.Enums.EntityType.Elemental;
        }

        // Loads all the content that needs to be loaded for the Beastiary
        public override void LoadContent()
        {
            // Base loading runs before the assignments below, so the values this type sets win
            // over any the base assigns to the same fields.
            base.LoadContent();

            // Unique Particles & Sounds
            particle_die = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/light_elemental_die");
            // Three death and three hurt variants are registered, which matches the
            // DieSoundFunction3 and OnHitSoundFunction3 callbacks assigned further down. The
            // volume fields go with each set.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = 0.55f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;

            // Textures
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/essence_of_air", 16, 32, 5, 4,
                                new Point[] {
                                new Point(0,1),
                                new Point(1,1),
                                new Point(2,1),
                                });
            // All four directions read the same sheet with the same size arguments. Each takes
            // three frames whose points differ only in the first coordinate, and the second
            // coordinate picks the row: 1 left, 3 up, 0 down, 2 right.
            utm.SetSpeed(texture_left, 0.07f);
            // Each direction gets the same Reverse loop behavior and 0.07 speed, so turning
            // changes only the frames shown, not the timing.
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/essence_of_air", 16, 32, 5, 4,
                                 new Point[] {
                                new Point(0,3),
                                new Point(1,3),
                                new Point(2,3),
                                });
            utm.SetSpeed(texture_up, 0.07f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/essence_of_air", 16, 32, 5, 4,
                                  new Point[] {
                                new Point(0,0),
                                new Point(1,0),
                                new Point(2,0),
                                });
            utm.SetSpeed(texture_down, 0.07f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/essence_of_air", 16, 32, 5, 4,
                                new Point[] {
                                new Point(0,2),
                                new Point(1,2),
                                new Point(2,2),
                                });
            utm.SetSpeed(texture_right, 0.07f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            // Set Standard/Default animation
            utm.SetStandardAnimation(texture_down);

            // Set Unique Functions
            on_hit_sound_function = OnHitSoundFunction3;
            // The 4-direction texture callback is assigned here to match the four directional
            // animations registered above.
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is built after the textures and callbacks are assigned and before the light
            // is attached.
            CreateStandardBody();

            // For Lighting
            LoadLight(screen_source, screen_source.mLightTexture, 250f, Color.White, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// Each call builds a new BehaviorManager, so behaviors or spells added by an earlier call
        /// are no longer referenced.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            // The returned index is kept in the field so the settings applied after the spells
            // target this behavior.
            behavior_Wander = bm.AddBehavior();

            // Nine spells are added, each constructed with this enemy as owner and the same
            // arguments, and registered with the same numeric parameters.
            bm.AddSpell(new Spell_Winds_Grace(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);
            bm.AddSpell(new Spell_Flow(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);
            bm.AddSpell(new Spell_Expulsion(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);
            bm.AddSpell(new Spell_AirField(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);
            bm.AddSpell(new Spell_Gust(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);
            bm.AddSpell(new Spell_WindAura(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);
            bm.AddSpell(new Spell_GlobalCurrent(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);
            bm.AddSpell(new Spell_Vacuum(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);
            bm.AddSpell(new Spell_ForceBallista(this, false, -1), 1f, 0.5f, -1, -1f, 0f, 1f, null);

            // Wander is configured after the spells are added: it strafes with strafe_direction 0
            // and preferred_distance 7.
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].strafes = true;
            bm.behaviors[behavior_Wander].strafe_direction = 0;
            bm.behaviors[behavior_Wander].preferred_distance = 7f;
        }

        /// <summary>
        /// Returns whatever CollisionEventWallsOnly decides for this contact, so this enemy uses
        /// the wall-only routine.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventWallsOnly(a, b, c);
        }

        public override void InitDropTable()
        {
            // Clearing first means a repeat call rebuilds the table instead of appending
            // duplicates. Normal weights are 5, 5 and 10, since each "* 1f" leaves the number
            // unchanged. A champion adds 50, 10, 5 and 5, giving 90 in total against 20.
            ClearDropTable();

            // NORMAL LOOT
            // RUNE DROP (BLUE)
            drop_table.AddEntry(5f * 1f, DropTable.DropRune, new RuneDropperData(1));

            // RUNE DROP (Yellow)
            drop_table.AddEntry(5f * 1f, DropTable.DropRune, new RuneDropperData(0));

            // HEALTH PACK DROP
            drop_table.AddEntry(10f * 1f, DropTable.DropHealthpack);

            // CHAMPION DROP TABLE
            if (is_champion)
            {
                // Champion Combiner Drop
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);

                // RUNE DROP (Yellow)
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));

                // RUNE DROP (RED)
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));

                // HEALTH PACK DROP
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
