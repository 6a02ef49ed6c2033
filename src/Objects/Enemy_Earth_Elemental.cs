/*
 * Defines an enemy that switches between a disguise, drawn as a random destructible tile from the
 * current tileset, and a visible walking form. LoadContent registers sounds, the four direction
 * animations and the disguise frame, creates the body and light, and then calls Hide so the enemy
 * starts disguised. LoadBehaviors links a Hide behavior to a Wander behavior, and Wander's
 * arriving and departing callbacks call Unhide and Hide at each switch. Collisions are limited to
 * walls, and champions get extra drop table entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton.Lights;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects
{
    class Enemy_Earth_Elemental : Enemy
    {
        int behavior_Hide;
        int behavior_Wander;

        int spell_0_Spell_Guided_Stones;

        /// <summary>
        /// Stays -1 until LoadContent registers the disguise frame, so Hide cannot run before that
        /// point.
        /// </summary>
        int texture_hide = -1;

        /// <summary>
        /// The name set here is cleared by Hide as soon as LoadContent finishes and is restored
        /// only by Unhide.
        /// </summary>
        public Enemy_Earth_Elemental(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryEarthElementalName;
            unique_object_id = 75;
            base_move_speed = 17.0f;

            base_hp = 25.0f;
            base_density = 60.0f;
            body_size = 0.4f;

            xp = 6.0f;

            entity_type = Runers.Utilities.Enums.EntityType.Elemental;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            // The death particle and the death and hurt sounds come from the light elemental asset
            // folders.
            particle_die = screen_source.RegisterPEMParticle("particles/enemies/light_elemental/light_elemental_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");

            s_die_volume = 0.55f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;

            // Each direction animation takes columns 0 to 2 of the sheet row given by its
            // AnimationDirections value, at speed 0.07 with Reverse loop behavior.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/earth_elemental", 16, 32, 5, 4, new Point[] { new Point(0, (int)AnimationDirections.Left), new Point(1, (int)AnimationDirections.Left), new Point(2, (int)AnimationDirections.Left) });
            utm.SetSpeed(texture_left, 0.07f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/earth_elemental", 16, 32, 5, 4, new Point[] { new Point(0, (int)AnimationDirections.Up), new Point(1, (int)AnimationDirections.Up), new Point(2, (int)AnimationDirections.Up) });
            utm.SetSpeed(texture_up, 0.07f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/earth_elemental", 16, 32, 5, 4, new Point[] { new Point(0, (int)AnimationDirections.Down), new Point(1, (int)AnimationDirections.Down), new Point(2, (int)AnimationDirections.Down) });
            utm.SetSpeed(texture_down, 0.07f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/elemental/earth_elemental", 16, 32, 5, 4, new Point[] { new Point(0, (int)AnimationDirections.Right), new Point(1, (int)AnimationDirections.Right), new Point(2, (int)AnimationDirections.Right) });
            utm.SetSpeed(texture_right, 0.07f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            // The disguise is one rectangle picked by GetRandomDestructible16 from the screen's
            // tileset, pivoted at its centre (Width / 2, Height / 2 with integer division) and
            // scaled by 1.5, so it matches the room's tiles.
            Rectangle i = TilesetLibrary.GetRandomDestructible16(screen_source.tileset);
            texture_hide = utm.RegisterAnimation(screen_source.ScreenManager, screen_source.tileset.texture_path, new Vector2(i.Width / 2, i.Height / 2), new Rectangle[] { i });
            utm.SetScale(texture_hide, 1.5f);
            // Down is set as the standard animation here, but the Hide call at the end of
            // LoadContent replaces it with the disguise frame.
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction3;
            // Hide clears this function and Unhide restores it, so it only applies while the enemy
            // is visible.
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();

            LoadLight(screen_source,
                screen_source.mLightTexture,
                50,
                Color.White, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true);

            // This must come after LoadLight, because Hide switches the light off.
            Hide(null);
        }

        /// <summary>
        /// Clears the name, turns the light off, removes the direction texture function and shows
        /// the disguise frame. The parameter is unused, which lets the method serve as a behavior
        /// callback and also be called with null.
        /// </summary>
        void Hide(Behavior b)
        {
            name = "";
            light.IsOn = false;
            update_direction_texture_function = null;
            utm.SetStandardAnimation(texture_hide);
        }

        /// <summary>
        /// Restores the name, light and direction function but sets no animation itself, so the
        /// disguise frame stays until the direction function picks a walking texture.
        /// </summary>
        void Unhide(Behavior b)
        {
            name = GameText.BeastiaryLibraryEarthElementalName;
            light.IsOn = true;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
        }

        /// <summary>
        /// AddBehavior returns indices, which are stored in fields and later used for next_behavior
        /// links and spell lookups.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Hide = bm.AddBehavior();
            behavior_Wander = bm.AddBehavior();

            spell_0_Spell_Guided_Stones = bm.AddSpell(new Spell_Guided_Stones(this, false, -1), 1, 0, -1, -1, 0, 1, null);

            // Hide neither moves nor shoots. It ends when its range check against maximum_distance
            // 4 is met, or when the enemy is hurt, and both exits lead to Wander.
            bm.behaviors[behavior_Hide].title = "Hide";
            bm.behaviors[behavior_Hide].can_move = false;
            bm.behaviors[behavior_Hide].can_shoot = false;
            bm.behaviors[behavior_Hide].maximum_distance = 4;
            bm.behaviors[behavior_Hide].ends_if_inside_range_bound = true;
            bm.behaviors[behavior_Hide].next_behavior = behavior_Wander;
            bm.behaviors[behavior_Hide].ends_on_getting_hurt_next_behavior = behavior_Wander;

            // Wander chases the closest hostile without facing it and hands over to Hide after 2
            // seconds. Getting hurt restarts Wander, and the arriving and departing callbacks show
            // the enemy on entry and disguise it on exit.
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].look_at_target = false;
            bm.behaviors[behavior_Wander].direction_check_cooldown = .2f;
            // The zig angle is drawn once, when behaviors load, so each instance keeps its own
            // value for its whole life.
            bm.behaviors[behavior_Wander].zig_degrees = Globals.RandomIntBetween(24, 30);
            bm.behaviors[behavior_Wander].ends_at_time = 2f;
            bm.behaviors[behavior_Wander].next_behavior = behavior_Hide;
            bm.behaviors[behavior_Wander].arriving_callback = Unhide;
            bm.behaviors[behavior_Wander].departing_callback = Hide;
            bm.behaviors[behavior_Wander].ends_on_getting_hurt_next_behavior = behavior_Wander;
        }

        /// <summary>
        /// Only contacts with walls are handled, so bullets and other bodies get no special
        /// collision handling here.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventWallsOnly(a, b, c);
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so calling this again does not stack duplicate entries.
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champions keep the three normal entries and add four more, one of them a combiner
            // entry with a first argument of 50.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
