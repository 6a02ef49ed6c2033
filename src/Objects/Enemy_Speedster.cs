/*
 * Builds a fast beast enemy that charges in straight lines toward points on the room's walls and
 * picks a new wall point each time it arrives or collides. The constructor sets its base stats,
 * and LoadContent calls base.LoadContent first and then registers its sounds, eight directional
 * two-frame animations, delegate hooks, physics body with melee contact handlers, and light.
 * LoadBehaviors builds a single "Charge" behavior whose arrival and collision callbacks both
 * retarget it through CollisionCallback. InitDropTable rebuilds the drop entries from scratch and
 * appends extra entries for champions.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects {
    class Enemy_Speedster : Enemy {

//---------------------------------------------------------------- Declarations
        // BEHAVIOR
        int behavior_charge;

//===============================================================================
//  CONSTRUCTORS / INITIALIZORS
//===============================================================================

        public Enemy_Speedster(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
            name = GameText.BeastiaryLibrarySpeedsterName;
            // Fixed numeric id for this enemy type; the value is used as given.
            unique_object_id = 39;
            // The highest base speed of the enemies defined here: 80 against the Swarmer's 50 and
            // the Time Wraith's 20.
            base_move_speed = 80f;
            base_hp = 7f;
            base_density = 1.66f;
            damage = 6f;
            body_size = 0.4f;
            xp = 3f;
            entity_type = EntityType.Beast;
        }

        public override void LoadContent() {
            base.LoadContent();
            // Particle effect played on death; the other enemies here use the same one.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // No spells: this enemy acts only through its Charge behavior and melee contact.
            spells = new List<Spell>();

            // SOUNDS ------------------------------------------------------------
            s_hit_volume = 0.09f;
            s_attack_volume = 0.07f;
            s_die_volume = 0.11f;

            // Reuses the bat sound set; three hit, three die and one attack sample match the 3/3/1
            // hook variants assigned below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_attack1");

            // TEXTURES/ANIMATIONS -----------------------------------------------
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_speedster_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 0), new Microsoft.Xna.Framework.Point(1, 0) });
            utm.SetSpeed(texture_down, 0.25f);
            // Each direction uses one row of the same sheet of 32x32 frames, taking columns 0 and
            // 1 as its two frames. Rows 0 to 7 run down, downleft, left, upleft, up, upright,
            // right, downright, and every animation gets the same 0.25 speed.
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_speedster_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 1), new Microsoft.Xna.Framework.Point(1, 1) });
            utm.SetSpeed(texture_downleft, 0.25f);
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_speedster_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 2), new Microsoft.Xna.Framework.Point(1, 2) });
            utm.SetSpeed(texture_left, 0.25f);
            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_speedster_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 3), new Microsoft.Xna.Framework.Point(1, 3) });
            utm.SetSpeed(texture_upleft, 0.25f);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_speedster_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 4), new Microsoft.Xna.Framework.Point(1, 4) });
            utm.SetSpeed(texture_up, 0.25f);
            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_speedster_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 5), new Microsoft.Xna.Framework.Point(1, 5) });
            utm.SetSpeed(texture_upright, 0.25f);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_speedster_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 6), new Microsoft.Xna.Framework.Point(1, 6) });
            utm.SetSpeed(texture_right, 0.25f);
            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_speedster_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 7), new Microsoft.Xna.Framework.Point(1, 7) });
            utm.SetSpeed(texture_downright, 0.25f);

            utm.SetStandardAnimation(0);

            on_hit_sound_function = new Enemy.OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            // The 8D direction picker matches the eight directional animations registered above.
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction8D);
            die_sound_function = new Enemy.DieSoundFunction(DieSoundFunction3);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);
            // Standard melee attack on contact, unlike the Swarmer's variant, which also makes it
            // flee.
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandard);

            // The contact handlers are attached only after CreateStandardBody, so they go onto the
            // body it has just set up.
            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);
            // Small white light of radius 10 that follows this enemy.
            LoadLight(screen_source, screen_source.mLightTexture, 10f, Microsoft.Xna.Framework.Color.White, 1f, 1f, ShadowType.Illuminated, true, true);


        }

        /// <summary>
        /// Replaces any previous manager, so calling this again drops earlier behavior state rather
        /// than adding to it.
        /// </summary>
        public override void LoadBehaviors() {
            bm = new BehaviorManager();
            behavior_charge = bm.AddBehavior();
            bm.behaviors[behavior_charge].title = "Charge";
            // With this off, the charge moves along a direction or point and does not steer toward
            // a target.
            bm.behaviors[behavior_charge].moves_regarding_target = false;
            // Gives each speedster its own random starting heading, so a group does not launch in
            // one direction.
            bm.behaviors[behavior_charge].target_direction = Globals.RandomInt(360);
            bm.behaviors[behavior_charge].direction_check_cooldown = 0.1f;
            // Reaching the move point and colliding share one callback, so either event sends the
            // charge toward a fresh wall spot.
            bm.behaviors[behavior_charge].move_to_point_reached_callback = new BehaviorCallback(CollisionCallback);
            bm.behaviors[behavior_charge].collision_callback = new BehaviorCallback(CollisionCallback);
            // Only contacts in these two collision categories are listed to end the charge.
            bm.behaviors[behavior_charge].collision_end_categories = new List<Category>() { Category.Cat1, Category.Cat9 };
        }

        /// <summary>
        /// When the screen has no current room, the behavior is left unchanged and keeps its old
        /// move point.
        /// </summary>
        void CollisionCallback(Behavior b) {
            if (screen_source.current_room != null) {
                b.move_to_point = screen_source.current_room.RandomSpotOnWall(-1, 0.3f);
                // Flags the behavior as starting over, so the new point is handled like a first
                // run.
                b.first_time = true;
            }
        }

//===============================================================================
//  DROP TABLE
//===============================================================================
        public override void InitDropTable() {
            // Clearing first keeps repeated calls from piling up duplicate entries.
            ClearDropTable();

            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            // Champion entries are appended to the three base entries, not swapped in for them.
            if (is_champion) {
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }

        }

    }
}
