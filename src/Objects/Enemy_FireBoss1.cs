/*
 * Runs a fire boss whose fight is a graph of BehaviorManager states built in LoadBehaviors, each
 * state calling arriving, departing or path-point methods of this class. LoadContent sets up
 * visuals, sounds, light and one Cataclysm spell that every maze explode pass fires through, and
 * Update adds a light flicker and a flame trail during wall dashes. The callbacks share state:
 * base_move_speed is raised and lowered in matched pairs, the drawing flag suspends collisions and
 * room-bounds correction, current_flames holds spawned flames until KillFlames clears them, and
 * move_counter counts wall dashes. Each maze explode pass removes a fifteenth of max_hp through
 * the boss handler.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;
using Runers.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using ProjectMercury;
using static Runers.Utilities.Enums;
using Krypton.Lights;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    /// <summary>
    /// Boss built on Enemy. The int behavior_ and spell_ fields are indices into bm, valid only
    /// after LoadBehaviors has run, and the callbacks compare them with bm.current_behavior or
    /// b.next_behavior to decide what to do.
    /// </summary>
    class Enemy_FireBoss1 : Enemy
    {
        /// <summary>
        /// Sets only identity and stats. Textures, sounds, the physics body, the light and the
        /// Cataclysm spell are made later in LoadContent, and the behavior graph in LoadBehaviors,
        /// so body, light, cataclysm and bm stay unset until those run.
        /// </summary>
        public Enemy_FireBoss1(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryFireBoss1Name;

            unique_object_id = 160;

            // The baseline speed. Callbacks add to it and then restore it, either by subtracting
            // the same amount or by reassigning original_move_speed.
            base_move_speed = 26;
            base_hp = 500;
            base_density = 30;
            body_size = 1;

            entity_type = Utilities.Enums.EntityType.Boss;

            is_boss = true;
            boss_handler_triggerer = true;

            // Snapshot of the starting speed (26). StartMazeDraw, both wall-dash callbacks and
            // StartPhase2Wander reassign base_move_speed from it, so changes made by other
            // callbacks and by Update's per-frame ramp do not pile up from one cycle to the next.
            original_move_speed = base_move_speed;

            // Created here rather than in LoadContent, so KillFlames and MakeFlame always have a
            // list to work on, even before the first flame.
            current_flames = new List<Hazard_FireBoss1_Flame>();
        }

        /// <summary>
        /// Camera zoom read in LoadContent. EndMazeDraw and Die restore it after StartMazeDraw has
        /// zoomed to .85.
        /// </summary>
        float original_camera_zoom;

        /// <summary>
        /// Wall dashes started since the last Phase 2 Wander arrival. StartPhase2Wander resets it
        /// to 0, and RightWallStart and LeftWallStart raise it by one before testing its parity and
        /// comparing it with num_wall_moves.
        /// </summary>
        int move_counter = 0;

        /// <summary>
        /// The counter is raised before it is compared with this, so the check only passes on the
        /// sixth dash (6 &gt; 5). A wall sequence therefore has six dashes in all before it returns
        /// to Phase 2 Wander.
        /// </summary>
        int num_wall_moves = 5;

        /// <summary>
        /// Public, so code outside this class can read the index of the Phase 1 wander state.
        /// </summary>
        public int behavior_Phase_1_Wander;
        int behavior_Phase_1_Puddle;
        int behavior_Phase_1_Shape_X;
        int behavior_Phase_1_Shape_Square;
        /// <summary>
        /// Public index of the Phase 2 wander state. No behavior configured in this class leads
        /// into it from the Phase 1 states.
        /// </summary>
        public int behavior_Phase_2_Wander;
        int behavior_Phase_2_Puddle;
        int behavior_WallToWallRight;
        int behavior_WallToWallLeft;
        /// <summary>
        /// Public index of the first maze draw state, which starts the three-maze loop. No behavior
        /// configured here leads into it from the wander phases.
        /// </summary>
        public int behavior_Maze1_Draw;
        int behavior_Maze1_Explode;
        int behavior_Maze2_Draw;
        int behavior_Maze2_Explode;
        int behavior_Maze3_Draw;
        int behavior_Maze3_Explode;

        /// <summary>
        /// Indices into bm.spells. Kindle sits in both wander behaviors' can_shoot_spells. Volcano
        /// is in no can_shoot_spells list here: PlaceVolcano uses only its Spell object, for the
        /// rock, the explosion particle and the trail particle.
        /// </summary>
        int spell_0_Kindle;
        int spell_1_Volcano;

        /// <summary>
        /// Within this class the phase is only read, by RemoveHealth. A value of 3 blocks every
        /// health loss whose type is not Self.
        /// </summary>
        public int phase = 1;

        public float original_move_speed;
        /// <summary>
        /// True while a shape or maze path is being traced. While it is true, CollisionEvent
        /// refuses contacts and HandleOutsideRoom skips its bounds correction. DrawBehaviorArrive
        /// and StartMazeDraw set it, and DrawBehaviorDepart clears it.
        /// </summary>
        bool drawing = false;
        /// <summary>
        /// Game time of the last trail flame. Update compares it with a .05 second interval to
        /// space out flames during wall dashes.
        /// </summary>
        TimeSpan last_flame_time = TimeSpan.Zero;

        /// <summary>
        /// Every flame made by MakeFlame. KillFlames calls Die on each one and empties the list, so
        /// flames from one attack can be wiped before the next attack starts.
        /// </summary>
        List<Hazard_FireBoss1_Flame> current_flames;

        /// <summary>
        /// The single Cataclysm spell that owns every explode bullet. LoadContent creates it and
        /// adds it to the screen's objects, ExplodePathReached adds bullets to it, and Die takes it
        /// back out.
        /// </summary>
        Spell_Cataclysm cataclysm;

        /// <summary>
        /// Registers particles, sounds, the four walking animations, the body, the Cataclysm spell
        /// and the light. The call to base.LoadContent comes first, and the camera zoom is read
        /// before any maze can change it.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            // Read here, before any behavior runs, so it holds the zoom as it was before
            // StartMazeDraw sets .85. Die and EndMazeDraw rely on this value.
            original_camera_zoom = screen_source.Camera.Zoom;

            // The particle effect and the two sets of three sound clips below are assigned to
            // base-class members. This class never plays them itself.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = 0.55f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 0.8f;

            // The four animations use the same sheet and frame arguments. Each one takes the four
            // Points that share a second coordinate: 2 for left, 1 for up, 0 for down and 3 for
            // right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/Greater_Fire_Spirit", 32, 48,
                4, 4, new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(3, 2) });
            utm.SetSpeed(texture_left, 0.07f);
            // All four directions use the same .07 speed and the Reverse loop behavior, so they
            // differ only in which Points they use.
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/Greater_Fire_Spirit", 32, 48,
                4, 4, new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(3, 1) });
            utm.SetSpeed(texture_up, 0.07f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/Greater_Fire_Spirit", 32, 48,
                4, 4, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0) });
            utm.SetSpeed(texture_down, 0.07f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/Greater_Fire_Spirit", 32, 48,
                4, 4, new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3), new Point(3, 3) });
            utm.SetSpeed(texture_right, 0.07f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // The down animation is the standard one, and the 1.1 scale is applied to every
            // registered animation at once.
            utm.SetStandardAnimation(texture_down);
            utm.SetScaleAll(1.1f);

            // These delegates replace the base class's hit-sound, direction-texture and die-sound
            // hooks. The direction hook picks among the four textures registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            die_sound_function = DieSoundFunction3;

            // The body must exist before any behavior runs: Vanish, EndVanish, Update and
            // HandleOutsideRoom all read or write body.Position.
            CreateStandardBody();

            // Damage modifier 3, bullet size 2 and both cooldown modifiers 0 apply to every bullet
            // ExplodePathReached attaches to this spell.
            cataclysm = new Spell_Cataclysm(this, true, -1);
            cataclysm.bullet_size = 2;
            cataclysm.base_damage_modifier = 3;
            cataclysm.base_cooldown_modifier = 0;
            cataclysm.base_global_cooldown_modifier = 0;
            // Added to the screen's object list next to the flames and volcano rocks. Die takes it
            // out again, so this add and that remove must stay paired.
            screen_source.objects.Add(cataclysm);

            // Light range 68 is also the lower bound of the flicker in Update. If this value
            // changes, the 68 and 68 + 6 bounds there must change with it, or the flicker will
            // drift away from the new range.
            LoadLight(screen_source, screen_source.mLightTexture, 68, Color.LightPink, 1, 1, ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// While drawing, returns false without reaching the base handler, so the boss does not
        /// take part in contacts while it traces a shape or maze. Otherwise the base class decides.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (drawing) return false;

            return base.CollisionEvent(a, b, c);
        }

        /// <summary>
        /// Guarded by remove_me, so a second call on a boss already marked for removal does not
        /// reset the camera or remove the spell again.
        /// </summary>
        public override void Die(Hittable killer = null)
        {
            if (this.remove_me == false)
            {
                // A kill during a maze draw would otherwise leave the camera at .85 zoom and not
                // tracking, so both are restored before base.Die.
                screen_source.Camera.SetZoom(original_camera_zoom, 1);
                screen_source.camera_tracking = true;

                // Takes the shared Cataclysm spell, which holds all explode bullets, out of the
                // screen's objects before the boss itself dies.
                screen_source.objects.Remove(cataclysm);

                base.Die(killer);
            }
        }

        /// <summary>
        /// Builds a fresh BehaviorManager with fourteen behaviors and two spells. It wires their
        /// timers, paths and callbacks into two wander loops and a three-maze draw-and-explode
        /// loop, then starts in Phase 1 Wander.
        /// </summary>
        public override void LoadBehaviors()
        {
            // A new manager replaces any earlier one, so every index field below is reassigned
            // from it.
            bm = new BehaviorManager();

            //behaviors
            behavior_Phase_1_Shape_X = bm.AddBehavior();
            // All behaviors are registered before any is configured, because the settings refer to
            // each other forward. Phase 1 Wander, for example, lists the Puddle and Shape indices
            // among its random choices.
            behavior_Phase_1_Shape_Square = bm.AddBehavior();
            behavior_Phase_1_Wander = bm.AddBehavior();
            behavior_Phase_1_Puddle = bm.AddBehavior();
            behavior_Phase_2_Wander = bm.AddBehavior();
            behavior_Phase_2_Puddle = bm.AddBehavior();
            behavior_WallToWallRight = bm.AddBehavior();
            behavior_WallToWallLeft = bm.AddBehavior();
            behavior_Maze1_Draw = bm.AddBehavior();
            behavior_Maze1_Explode = bm.AddBehavior();
            behavior_Maze2_Draw = bm.AddBehavior();
            behavior_Maze2_Explode = bm.AddBehavior();
            behavior_Maze3_Draw = bm.AddBehavior();
            behavior_Maze3_Explode = bm.AddBehavior();

            //spells
            spell_0_Kindle = bm.AddSpell(new Spell_Kindle(this, false, -1));
            // AddSpell returns the index used both in can_shoot_spells and in bm.spells[...].spell
            // inside PlaceVolcano.
            spell_1_Volcano = bm.AddSpell(new Spell_Volcano(this, false, -1));

            // Shoots Kindle, keeps a preferred distance of 10 from the closest hostile and ends
            // after 3. It then moves to one of the three listed behaviors at random. After the
            // first puddle, EndVanish overwrites this 3 with a random 2 to 4.
            bm.behaviors[behavior_Phase_1_Wander].title = "Phase 1 Wander";
            bm.behaviors[behavior_Phase_1_Wander].can_shoot_spells.Add(spell_0_Kindle);
            bm.behaviors[behavior_Phase_1_Wander].preferred_distance = 10;
            bm.behaviors[behavior_Phase_1_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Phase_1_Wander].ends_at_time = 3;
            bm.behaviors[behavior_Phase_1_Wander].possible_random_behaviors.Add(behavior_Phase_1_Puddle);
            bm.behaviors[behavior_Phase_1_Wander].possible_random_behaviors.Add(behavior_Phase_1_Shape_X);
            bm.behaviors[behavior_Phase_1_Wander].possible_random_behaviors.Add(behavior_Phase_1_Shape_Square);

            // Holds the boss still and silent for 6. Vanish hides it and spawns one puddle, and
            // EndVanish brings it back at a puddle. Vanish also reads next_behavior to tell phase
            // 1 from phase 2, so this next_behavior must stay Phase 1 Wander.
            bm.behaviors[behavior_Phase_1_Puddle].title = "Phase 1 Puddle";
            bm.behaviors[behavior_Phase_1_Puddle].can_move = false;
            bm.behaviors[behavior_Phase_1_Puddle].can_shoot = false;
            bm.behaviors[behavior_Phase_1_Puddle].ends_at_time = 6;
            bm.behaviors[behavior_Phase_1_Puddle].arriving_callback = Vanish;
            bm.behaviors[behavior_Phase_1_Puddle].departing_callback = EndVanish;
            bm.behaviors[behavior_Phase_1_Puddle].next_behavior = behavior_Phase_1_Wander;

            // On each arrival AddShapeXPoints rebuilds the path, raises speed and sets drawing.
            // PathReached drops a flame at every reached point, and when the path ends
            // DrawBehaviorDepart undoes the speed change and queues three volcanoes before the
            // return to Phase 1 Wander.
            bm.behaviors[behavior_Phase_1_Shape_X].title = "Phase 1 Shape X";
            bm.behaviors[behavior_Phase_1_Shape_X].can_shoot = false;
            bm.behaviors[behavior_Phase_1_Shape_X].path_point_callback = PathReached;
            bm.behaviors[behavior_Phase_1_Shape_X].travels_on_path = true;
            bm.behaviors[behavior_Phase_1_Shape_X].travels_on_path_next_behavior = behavior_Phase_1_Wander;
            // These two flags are set on every path-travelling behavior in this method, shapes and
            // mazes alike.
            bm.behaviors[behavior_Phase_1_Shape_X].path_point_reached_instant_direction_change = true;
            bm.behaviors[behavior_Phase_1_Shape_X].arriving_callback = AddShapeXPoints;
            bm.behaviors[behavior_Phase_1_Shape_X].departing_callback = DrawBehaviorDepart;
            bm.behaviors[behavior_Phase_1_Shape_X].find_direction_every_step = true;
            bm.behaviors[behavior_Phase_1_Shape_X].next_behavior = behavior_Phase_1_Wander;

            // Same wiring as Shape X, except that AddShapeSquarePoints builds an 81-point square
            // instead of the 65-point X.
            bm.behaviors[behavior_Phase_1_Shape_Square].title = "Phase 1 ShapeSquare";
            bm.behaviors[behavior_Phase_1_Shape_Square].can_shoot = false;
            bm.behaviors[behavior_Phase_1_Shape_Square].path_point_callback = PathReached;
            bm.behaviors[behavior_Phase_1_Shape_Square].travels_on_path = true;
            bm.behaviors[behavior_Phase_1_Shape_Square].travels_on_path_next_behavior = behavior_Phase_1_Wander;
            bm.behaviors[behavior_Phase_1_Shape_Square].path_point_reached_instant_direction_change = true;
            bm.behaviors[behavior_Phase_1_Shape_Square].arriving_callback = AddShapeSquarePoints;
            bm.behaviors[behavior_Phase_1_Shape_Square].departing_callback = DrawBehaviorDepart;
            bm.behaviors[behavior_Phase_1_Shape_Square].find_direction_every_step = true;
            bm.behaviors[behavior_Phase_1_Shape_Square].next_behavior = behavior_Phase_1_Wander;

            // Shorter than Phase 1 Wander: it ends after 2 until EndVanish re-rolls it. Arriving
            // resets speed and the dash counter. Departing wipes the flames left by the last dash
            // sequence before the next random choice.
            bm.behaviors[behavior_Phase_2_Wander].title = "Phase 2 Wander";
            bm.behaviors[behavior_Phase_2_Wander].can_shoot_spells.Add(spell_0_Kindle);
            bm.behaviors[behavior_Phase_2_Wander].preferred_distance = 10;
            bm.behaviors[behavior_Phase_2_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Phase_2_Wander].ends_at_time = 2;
            bm.behaviors[behavior_Phase_2_Wander].arriving_callback = StartPhase2Wander;
            bm.behaviors[behavior_Phase_2_Wander].departing_callback = EndPhase2Wander;
            // The next state is picked at random from these three: a three-puddle vanish or a dash
            // sequence starting at either wall.
            bm.behaviors[behavior_Phase_2_Wander].possible_random_behaviors.Add(behavior_Phase_2_Puddle);
            bm.behaviors[behavior_Phase_2_Wander].possible_random_behaviors.Add(behavior_WallToWallRight);
            bm.behaviors[behavior_Phase_2_Wander].possible_random_behaviors.Add(behavior_WallToWallLeft);

            // Lasts 4 instead of 6. Because its next_behavior is not Phase 1 Wander, Vanish spawns
            // three puddles here.
            bm.behaviors[behavior_Phase_2_Puddle].title = "Phase 2 Puddle";
            bm.behaviors[behavior_Phase_2_Puddle].can_move = false;
            bm.behaviors[behavior_Phase_2_Puddle].can_shoot = false;
            bm.behaviors[behavior_Phase_2_Puddle].ends_at_time = 4;
            bm.behaviors[behavior_Phase_2_Puddle].arriving_callback = Vanish;
            bm.behaviors[behavior_Phase_2_Puddle].departing_callback = EndVanish;
            bm.behaviors[behavior_Phase_2_Puddle].next_behavior = behavior_Phase_2_Wander;

            // RightWallStart picks a target point on the wall each time this state starts.
            // Reaching it within a distance of 1 moves on to move_to_point_reached_next_behavior.
            bm.behaviors[behavior_WallToWallRight].title = "Right Wall";
            bm.behaviors[behavior_WallToWallRight].can_shoot = false;
            bm.behaviors[behavior_WallToWallRight].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_WallToWallRight].new_target_closest_hostile = true;
            bm.behaviors[behavior_WallToWallRight].arriving_callback = RightWallStart;
            bm.behaviors[behavior_WallToWallRight].move_to_point_distance_to_trigger = 1;
            // Only a starting value: RightWallStart overwrites it on every arrival, switching to
            // Left Wall while dashes remain and to Phase 2 Wander after the sixth.
            bm.behaviors[behavior_WallToWallRight].move_to_point_reached_next_behavior = behavior_WallToWallRight;

            // Mirror of Right Wall: LeftWallStart picks a point on the other wall index and sets
            // the next state.
            bm.behaviors[behavior_WallToWallLeft].title = "Left Wall";
            bm.behaviors[behavior_WallToWallLeft].can_shoot = false;
            bm.behaviors[behavior_WallToWallLeft].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_WallToWallLeft].new_target_closest_hostile = true;
            bm.behaviors[behavior_WallToWallLeft].arriving_callback = LeftWallStart;
            bm.behaviors[behavior_WallToWallLeft].move_to_point_distance_to_trigger = 1;
            // Also overwritten on each arrival, by LeftWallStart.
            bm.behaviors[behavior_WallToWallLeft].move_to_point_reached_next_behavior = behavior_WallToWallRight;

            // A fixed path in room-screen coordinates, the same space AddRelativePoint converts
            // into. A flame drops at every reached point, and when the path ends the state becomes
            // Maze 1 Explode. The draw and explode states chain 1, 2, 3 and back to 1.
            bm.behaviors[behavior_Maze1_Draw].title = "Maze 1 Draw";
            bm.behaviors[behavior_Maze1_Draw].can_shoot = false;
            bm.behaviors[behavior_Maze1_Draw].path_point_callback = PathReached;
            bm.behaviors[behavior_Maze1_Draw].travels_on_path = true;
            // Draw always hands over to the explode of the same maze. That explode's path and
            // bullets follow the flames just drawn.
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_next_behavior = behavior_Maze1_Explode;
            bm.behaviors[behavior_Maze1_Draw].path_point_reached_instant_direction_change = true;
            // Only the three maze draw states set this .6 trigger distance. The shapes and
            // explodes use the manager's default.
            bm.behaviors[behavior_Maze1_Draw].path_distance_to_trigger_point = .6f;
            bm.behaviors[behavior_Maze1_Draw].arriving_callback = StartMazeDraw;
            bm.behaviors[behavior_Maze1_Draw].departing_callback = EndMazeDraw;
            bm.behaviors[behavior_Maze1_Draw].find_direction_every_step = true;
            // StartMazeDraw puts the player at (80, 540) in this same room-screen space before the
            // boss starts here.
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(145, 580));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(145, 556));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(144, 530));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(144, 504));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(143, 479));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(144, 451));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(144, 424));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(144, 394));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(144, 367));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(144, 340));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(143, 310));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(144, 281));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(142, 253));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(143, 225));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(142, 195));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(170, 193));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(201, 193));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(229, 189));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(258, 189));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(289, 190));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(320, 191));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(351, 190));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(382, 191));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(410, 191));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(442, 190));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(472, 190));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(501, 190));
            // A long jump from (501, 190). Flames appear only at listed points, so nothing is
            // dropped along the straight run between two far-apart points.
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(666, 94));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(668, 124));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(669, 151));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(669, 180));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(669, 211));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(669, 240));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(669, 269));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(669, 300));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(669, 331));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(669, 361));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(670, 391));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(638, 390));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(609, 389));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(580, 389));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(551, 387));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(518, 388));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(489, 388));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(456, 388));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(426, 387));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(396, 387));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(363, 386));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(333, 387));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(935, 575));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(934, 546));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(932, 517));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(932, 486));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(933, 456));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(932, 427));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(931, 395));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(931, 364));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(930, 337));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(929, 309));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(930, 280));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(930, 253));
            bm.behaviors[behavior_Maze1_Draw].travels_on_path_points.Add(new Point(929, 225));
            // Uses a sparser path of its own. ExplodePathReached spawns a Cataclysm bullet at each
            // reached point. StartMazeExplode frees the player, and EndMazeExplode removes a
            // fifteenth of max_hp before Maze 2 Draw starts.
            bm.behaviors[behavior_Maze1_Explode].title = "Maze 1 Explode";
            bm.behaviors[behavior_Maze1_Explode].can_shoot = false;
            bm.behaviors[behavior_Maze1_Explode].path_point_callback = ExplodePathReached;
            bm.behaviors[behavior_Maze1_Explode].travels_on_path = true;
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_next_behavior = behavior_Maze2_Draw;
            bm.behaviors[behavior_Maze1_Explode].path_point_reached_instant_direction_change = true;
            bm.behaviors[behavior_Maze1_Explode].arriving_callback = StartMazeExplode;
            bm.behaviors[behavior_Maze1_Explode].departing_callback = EndMazeExplode;
            bm.behaviors[behavior_Maze1_Explode].find_direction_every_step = true;
            // Explode points lie roughly 80 apart, against roughly 25 to 30 for draw points. So
            // each explode pass fires far fewer bullets than the draw pass laid flames.
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(74, 531));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(73, 446));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(73, 360));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(73, 281));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(69, 205));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(70, 131));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(139, 130));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(239, 128));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(326, 131));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(410, 129));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(488, 130));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(572, 131));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(598, 197));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(596, 266));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(541, 303));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(469, 300));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(400, 297));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(320, 296));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(245, 300));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(229, 377));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(239, 451));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(262, 500));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(351, 501));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(426, 500));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(502, 499));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(584, 501));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(650, 503));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(735, 499));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(819, 497));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(808, 431));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(804, 380));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(796, 309));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(794, 248));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(793, 181));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(858, 137));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(961, 134));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(1045, 139));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(1059, 224));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(1059, 311));
            bm.behaviors[behavior_Maze1_Explode].travels_on_path_points.Add(new Point(1058, 384));

            // Same callbacks as Maze 1 Draw. StartMazeDraw resets speed from original_move_speed
            // only for Maze 1, so here it just adds 60 to the value EndMazeDraw left.
            bm.behaviors[behavior_Maze2_Draw].title = "Maze 2 Draw";
            bm.behaviors[behavior_Maze2_Draw].can_shoot = false;
            bm.behaviors[behavior_Maze2_Draw].path_point_callback = PathReached;
            bm.behaviors[behavior_Maze2_Draw].travels_on_path = true;
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_next_behavior = behavior_Maze2_Explode;
            bm.behaviors[behavior_Maze2_Draw].path_point_reached_instant_direction_change = true;
            bm.behaviors[behavior_Maze2_Draw].path_distance_to_trigger_point = .6f;
            bm.behaviors[behavior_Maze2_Draw].arriving_callback = StartMazeDraw;
            bm.behaviors[behavior_Maze2_Draw].departing_callback = EndMazeDraw;
            bm.behaviors[behavior_Maze2_Draw].find_direction_every_step = true;
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(35, 468));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(64, 469));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(96, 468));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(133, 468));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(166, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(197, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(229, 468));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(256, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(286, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(316, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(345, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(375, 464));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(406, 464));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(436, 463));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(466, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(496, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(529, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(561, 468));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(588, 468));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(616, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(646, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(676, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(704, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(731, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(758, 464));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(784, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(813, 464));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(843, 462));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(875, 466));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(908, 462));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(938, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(969, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1000, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1031, 465));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1029, 433));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1030, 398));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1027, 365));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1026, 335));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1027, 301));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1027, 266));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1026, 234));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1023, 203));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1019, 170));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(989, 186));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(968, 210));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(948, 230));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(927, 250));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(907, 273));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(885, 298));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(864, 321));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(840, 349));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(818, 378));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(796, 408));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(777, 434));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(653, 334));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(674, 309));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(693, 288));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(717, 262));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(740, 234));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(764, 209));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(783, 186));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(806, 158));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(833, 132));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(851, 110));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(873, 83));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(605, 163));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(580, 188));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(554, 209));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(527, 233));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(501, 256));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(478, 279));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(456, 300));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(453, 329));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(455, 361));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(454, 393));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(451, 423));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(451, 444));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(281, 350));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(257, 324));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(231, 303));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(171, 302));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(149, 326));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(128, 352));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(200, 275));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(199, 245));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(220, 213));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(248, 188));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(278, 183));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(309, 173));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(338, 161));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(369, 149));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(400, 134));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(433, 122));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(459, 93));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(299, 205));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(297, 240));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(295, 273));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(291, 302));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(286, 324));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(36, 209));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(59, 186));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(83, 164));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(107, 142));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(134, 115));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(158, 92));
            bm.behaviors[behavior_Maze2_Draw].travels_on_path_points.Add(new Point(1163, 85));

            // Second explode pass. Its end takes another fifteenth of max_hp before Maze 3 Draw.
            bm.behaviors[behavior_Maze2_Explode].title = "Maze 2 Explode";
            bm.behaviors[behavior_Maze2_Explode].can_shoot = false;
            bm.behaviors[behavior_Maze2_Explode].path_point_callback = ExplodePathReached;
            bm.behaviors[behavior_Maze2_Explode].travels_on_path = true;
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_next_behavior = behavior_Maze3_Draw;
            bm.behaviors[behavior_Maze2_Explode].path_point_reached_instant_direction_change = true;
            bm.behaviors[behavior_Maze2_Explode].arriving_callback = StartMazeExplode;
            bm.behaviors[behavior_Maze2_Explode].departing_callback = EndMazeExplode;
            bm.behaviors[behavior_Maze2_Explode].find_direction_every_step = true;
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(63, 541));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(150, 543));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(229, 541));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(309, 544));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(383, 545));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(444, 544));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(533, 543));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(621, 543));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(699, 543));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(790, 545));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(881, 544));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(964, 538));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(1059, 541));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(1106, 488));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(1098, 401));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(1086, 330));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(1089, 234));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(1085, 154));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(1022, 118));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(912, 144));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(848, 208));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(791, 285));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(744, 348));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(693, 408));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(608, 416));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(544, 404));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(536, 369));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(594, 294));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(642, 235));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(688, 181));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(712, 115));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(624, 108));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(552, 123));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(470, 186));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(414, 254));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(362, 311));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(344, 387));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(284, 413));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(209, 404));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(121, 409));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(60, 400));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(68, 304));
            bm.behaviors[behavior_Maze2_Explode].travels_on_path_points.Add(new Point(108, 228));

            // Third draw path, again freeing the player only once Maze 3 Explode begins.
            bm.behaviors[behavior_Maze3_Draw].title = "Maze 3 Draw";
            bm.behaviors[behavior_Maze3_Draw].can_shoot = false;
            bm.behaviors[behavior_Maze3_Draw].path_point_callback = PathReached;
            bm.behaviors[behavior_Maze3_Draw].travels_on_path = true;
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_next_behavior = behavior_Maze3_Explode;
            bm.behaviors[behavior_Maze3_Draw].path_point_reached_instant_direction_change = true;
            bm.behaviors[behavior_Maze3_Draw].path_distance_to_trigger_point = .6f;
            bm.behaviors[behavior_Maze3_Draw].arriving_callback = StartMazeDraw;
            bm.behaviors[behavior_Maze3_Draw].departing_callback = EndMazeDraw;
            bm.behaviors[behavior_Maze3_Draw].find_direction_every_step = true;
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(37, 473));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(58, 451));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(80, 431));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(100, 408));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(117, 390));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(136, 370));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(178, 581));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(197, 557));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(217, 537));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(236, 520));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(254, 499));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(271, 475));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(291, 455));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(156, 350));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(136, 331));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(111, 312));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(87, 293));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(63, 273));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(36, 261));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(37, 139));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(53, 116));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(78, 90));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(170, 193));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(191, 207));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(214, 225));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(236, 244));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(261, 261));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(282, 280));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(302, 300));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(325, 318));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(347, 334));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(372, 351));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(358, 378));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(341, 406));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(320, 429));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(291, 83));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(314, 107));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(336, 124));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(360, 142));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(382, 161));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(407, 182));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(429, 201));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(451, 220));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(477, 240));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(497, 261));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(520, 280));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(544, 304));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(566, 326));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(544, 356));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(520, 382));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(499, 406));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(480, 431));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(463, 452));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(445, 472));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(473, 478));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(500, 478));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(527, 476));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(560, 476));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(584, 474));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(725, 576));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(721, 548));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(723, 521));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(722, 489));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(719, 461));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(719, 431));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(718, 402));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(717, 375));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(715, 346));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(715, 317));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(716, 289));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(696, 265));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(670, 244));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(646, 221));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(621, 201));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(597, 181));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(575, 161));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(602, 159));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(630, 160));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(654, 160));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(681, 161));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(710, 162));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(573, 351));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(575, 378));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(577, 408));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(580, 440));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(294, 485));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(296, 512));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(295, 539));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(294, 567));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(293, 589));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(429, 173));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(430, 147));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(428, 122));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(430, 91));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(736, 163));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(764, 162));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(794, 162));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(822, 164));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(850, 166));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(877, 166));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(906, 167));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1057, 90));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1080, 112));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1104, 130));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1132, 156));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1151, 174));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1172, 192));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(938, 167));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(962, 195));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(980, 216));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1003, 240));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1024, 263));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1043, 289));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1044, 318));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1042, 349));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1040, 375));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1037, 406));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1037, 439));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1007, 463));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(978, 485));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(952, 509));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(920, 507));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(890, 506));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(858, 504));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(832, 476));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(830, 443));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(830, 412));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(830, 377));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(830, 350));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(830, 319));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(833, 292));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(717, 259));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(716, 232));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(714, 200));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(863, 289));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(891, 289));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(917, 311));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(938, 336));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1083, 584));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1107, 559));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1125, 538));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1144, 519));
            bm.behaviors[behavior_Maze3_Draw].travels_on_path_points.Add(new Point(1164, 498));

            // Its next behavior is Maze 1 Draw, so once the maze states are entered, no state
            // configured here leads out of the loop. Each full loop removes three fifteenths of
            // max_hp.
            bm.behaviors[behavior_Maze3_Explode].title = "Maze 3 Explode";
            bm.behaviors[behavior_Maze3_Explode].can_shoot = false;
            bm.behaviors[behavior_Maze3_Explode].path_point_callback = ExplodePathReached;
            bm.behaviors[behavior_Maze3_Explode].travels_on_path = true;
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_next_behavior = behavior_Maze1_Draw;
            bm.behaviors[behavior_Maze3_Explode].path_point_reached_instant_direction_change = true;
            bm.behaviors[behavior_Maze3_Explode].arriving_callback = StartMazeExplode;
            bm.behaviors[behavior_Maze3_Explode].departing_callback = EndMazeExplode;
            bm.behaviors[behavior_Maze3_Explode].find_direction_every_step = true;
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(40, 557));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(88, 504));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(137, 457));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(186, 412));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(214, 361));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(157, 310));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(110, 273));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(60, 235));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(62, 176));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(139, 129));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(213, 168));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(264, 207));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(317, 254));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(365, 298));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(426, 340));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(393, 406));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(355, 461));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(341, 530));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(414, 554));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(496, 555));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(580, 558));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(625, 502));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(612, 429));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(609, 365));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(580, 297));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(522, 246));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(472, 196));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(467, 134));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(555, 124));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(647, 121));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(729, 121));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(810, 123));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(882, 123));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(951, 126));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(1009, 183));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(1054, 235));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(1085, 294));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(1089, 362));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(1086, 427));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(1056, 490));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(1002, 546));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(922, 579));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(842, 576));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(753, 557));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(741, 475));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(734, 406));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(730, 332));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(740, 267));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(816, 237));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(893, 262));
            bm.behaviors[behavior_Maze3_Explode].travels_on_path_points.Add(new Point(944, 321));

            // The fight always starts in Phase 1 Wander when the behaviors are loaded.
            bm.current_behavior = behavior_Phase_1_Wander;
        }

        /// <summary>
        /// Paired with DrawBehaviorDepart: +60 here, -60 there. With a base of 26 the boss traces
        /// at 86 and drops back to 26, and the drawing flag covers exactly that span.
        /// </summary>
        void DrawBehaviorArrive(Behavior b)
        {
            base_move_speed += 60;
            drawing = true;
        }

        /// <summary>
        /// Undoes DrawBehaviorArrive. If either side changes, the other must change too, or speed
        /// drifts by the difference after every shape.
        /// </summary>
        void DrawBehaviorDepart(Behavior b)
        {
            base_move_speed -= 60;
            drawing = false;

            // Each call picks its own random spot, so three separate rocks land 1.5 after the
            // shape ends.
            for (int i = 0; i < 3; ++i)
                PlaceVolcano();
        }

        /// <summary>
        /// Arriving callback for Shape X. It raises speed, wipes old flames and rebuilds the path
        /// as four diagonal arms from a random centre, then ends back at that centre.
        /// </summary>
        void AddShapeXPoints(Behavior b)
        {
            DrawBehaviorArrive(b);
            // The manager only appends, so without this clear each visit would add 65 more points
            // to the previous path.
            b.travels_on_path_points.Clear();

            // Removes flames from the previous shape before this shape lays new ones.
            KillFlames();

            Vector2 base_position = screen_source.current_room.RandomPointInRoom(4);

            // For i from 0 to 15 a point sits at i * 0.7 along the direction for the arm's angle.
            // The tip is at 10.5 times that direction, and i = 0 is the centre itself.
            int line_length = 16;

            // Each arm starts again at the centre, so the boss runs out to a tip and back before
            // the next arm. Four arms of 16 points plus the final centre point gives 65 points.
            for (int i = 0; i < line_length; ++i)
            {
                AddRelativePoint(b, base_position + uber_Misc.GetDirectionVectorFromDegrees(45) * i * .7f);
            }

            for (int i = 0; i < line_length; ++i)
            {
                AddRelativePoint(b, base_position + uber_Misc.GetDirectionVectorFromDegrees(135) * i * .7f);
            }

            for (int i = 0; i < line_length; ++i)
            {
                AddRelativePoint(b, base_position + uber_Misc.GetDirectionVectorFromDegrees(225) * i * .7f);
            }

            for (int i = 0; i < line_length; ++i)
            {
                AddRelativePoint(b, base_position + uber_Misc.GetDirectionVectorFromDegrees(315) * i * .7f);
            }

            // Ends on the centre so the shape closes where it began.
            AddRelativePoint(b, base_position + Vector2.Zero);
        }

        /// <summary>
        /// Arriving callback for Shape Square. It traces the edges of a square around a random
        /// centre at 0.7 spacing, then ends at the centre.
        /// </summary>
        void AddShapeSquarePoints(Behavior b)
        {
            DrawBehaviorArrive(b);
            b.travels_on_path_points.Clear();

            KillFlames();

            Vector2 base_position = screen_source.current_room.RandomPointInRoom(4);

            int num_steps = 20;
            // With num_steps 20, half_width = 10 * .7 = 7 and step = 14 / 20 = .7, so the square
            // is 14 wide with points 0.7 apart, the same spacing as the X arms.
            float half_width = (num_steps / 2f) * .7f;
            float step = (half_width*2) / num_steps;

            // Each edge starts at a corner and stops one step short of the next corner, which
            // begins the next edge. The top edge, for example, runs from (-7, -7) to (6.3, -7), so
            // no corner is added twice.
            for (int i = 0; i < num_steps; ++i)
            {
                AddRelativePoint(b, base_position + new Vector2(-half_width+(i*step), -half_width));
            }

            for (int i = 0; i < num_steps; ++i)
            {
                AddRelativePoint(b, base_position + new Vector2(half_width, -half_width+(i*step)));
            }

            for (int i = 0; i < num_steps; ++i)
            {
                AddRelativePoint(b, base_position + new Vector2(half_width-(i*step), half_width));
            }

            for (int i = 0; i < num_steps; ++i)
            {
                AddRelativePoint(b, base_position + new Vector2(-half_width, half_width-(i*step)));
            }

            // Four edges of 20 points plus this centre point gives 81 points, and the last leg
            // cuts from (-7, -6.3) straight into the centre.
            AddRelativePoint(b, base_position + Vector2.Zero);
        }

        /// <summary>
        /// Callers pass an absolute world position (base_position plus an offset). It is turned
        /// into the room-screen space that the maze points use, because travels_on_path_points
        /// holds integer Points in that space.
        /// </summary>
        void AddRelativePoint(Behavior b, Vector2 relative_position_meters)
        {
            Vector2 point = relative_position_meters;
            point = uber_Misc.ConvertWorldToRoomScreen(screen_source.current_room, point);

            // Rounding to whole units can move each point up to half a unit in room-screen space.
            Point position = new Point(UberLibrary.uber_Misc.Round(point.X), UberLibrary.uber_Misc.Round(point.Y));
            b.travels_on_path_points.Add(position);
        }

        /// <summary>
        /// Arriving callback for both puddle states. It hides the sprite and health bar, makes the
        /// boss untargetable and uncollidable, turns off its light and spawns puddles at its
        /// current position.
        /// </summary>
        void Vanish(Behavior b)
        {
            utm.enabled = false;
            hp_bar_enabled = false;
            targetable = false;
            collision_category_override = Category.None;
            light.IsOn = false;

            // next_behavior is used as a phase marker: the Phase 1 puddle returns to Phase 1
            // Wander and gets one puddle, and any other caller gets three.
            if (b.next_behavior == behavior_Phase_1_Wander)
            {
                Enemy_FlamePuddle puddle = new Enemy_FlamePuddle(screen_source, -1);
                puddle.ReadyGo(body.Position);
            }
            else
            {
                for (int i = 0; i < 3; ++i)
                {
                    Enemy_FlamePuddle puddle = new Enemy_FlamePuddle(screen_source, -1);
                    puddle.ReadyGo(body.Position);
                }
            }
        }

        /// <summary>
        /// Departing callback for both puddle states. It moves the boss to a puddle, kills every
        /// puddle and makes the boss visible, targetable and collidable again.
        /// </summary>
        void EndVanish(Behavior b)
        {
            // Takes the first Enemy_FlamePuddle in the room's enemy list, wherever it now is, as
            // the spot where the boss reappears.
            Enemy other = screen_source.current_room.enemies.Find(delegate(Enemy e)
            {
                return e is Enemy_FlamePuddle;
            });

            // If no puddle is left, or the one found has no body, the boss reappears at the room
            // centre instead.
            if (other != null && other.body != null)
            {
                body.Position = other.body.Position;
            }
            else
            {
                body.Position = screen_source.current_room.RoomCenter;
            }

            // Kills every Enemy_FlamePuddle in the room, not only the ones this vanish spawned.
            screen_source.current_room.enemies.FindAll(delegate(Enemy e)
            {
                return e is Enemy_FlamePuddle;
            }).ForEach(delegate(Enemy e)
            {
                e.Die();
            });

            // Re-rolls how long the following wander lasts, to between 2 and 4. This replaces the
            // fixed 3 or 2 from LoadBehaviors from the first puddle on.
            bm.behaviors[b.next_behavior].ends_at_time = Globals.RandomFloatBetween(2, 4);
            utm.enabled = true;
            hp_bar_enabled = true;
            targetable = true;
            // Restores Category.All. No other method in this class gives the boss collisions back
            // after setting Category.None.
            collision_category_override = Category.All;
            light.IsOn = true;
        }

        /// <summary>
        /// Path-point callback for the shapes and maze draws. It drops a flame at the reported
        /// position and ignores n.
        /// </summary>
        public void PathReached(Vector2 position, int n)
        {
            MakeFlame(position);
        }

        /// <summary>
        /// Arriving callback for each maze draw. It pins the player at a fixed spot, clears old
        /// flames, sets the trace speed and fixes the camera on the room centre.
        /// </summary>
        public void StartMazeDraw(Behavior b)
        {
            // Once health is at or below zero, none of the setup below runs: no player lock, no
            // camera move and no speed change.
            if (current_hp <= 0) return;

            // The player is moved and locked only if its body exists. StartMazeExplode unlocks it
            // again.
            if (RoomController.MyPlayer().body != null)
            {
                RoomController.MyPlayer().body.Position = uber_Misc.ConvertRoomScreenToWorld(screen_source.current_room, 80, 540);
                RoomController.MyPlayer().Lock();
            }

            KillFlames();

            // Only Maze 1 resets from the baseline. Traced: 26 + 25 = 51, then +60 = 111 while
            // drawing, and EndMazeDraw leaves 51. Mazes 2 and 3 then add 60 to that 51 and reach
            // 111 as well.
            if (b == bm.behaviors[behavior_Maze1_Draw])
                base_move_speed = original_move_speed + 25;

            base_move_speed += 60;

            // Uncollidable for the whole trace. The explode callbacks keep Category.None, so
            // collisions stay off through the entire maze loop.
            collision_category_override = Category.None;
            drawing = true;
            // Turns off camera tracking and centres the camera on the room with zoom .85, so the
            // whole maze stays in view while the player is locked.
            screen_source.camera_tracking = false;
            screen_source.Camera.SetPosition(FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(screen_source.current_room.RoomCenter), false);
            screen_source.Camera.SetAnchor(FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(screen_source.current_room.RoomCenter));
            screen_source.Camera.SetZoom(.85f, 1);
        }

        /// <summary>
        /// Takes back the 60 added in StartMazeDraw, moves the camera onto the player and restores
        /// the saved zoom. Tracking stays off until StartMazeExplode turns it back on.
        /// </summary>
        public void EndMazeDraw(Behavior b)
        {
            base_move_speed -= 60;

            collision_category_override = Category.None;

            screen_source.Camera.SetPosition(RoomController.MyPlayer().MyPositionInPixels, false);
            screen_source.Camera.SetZoom(original_camera_zoom, 1);
        }

        /// <summary>
        /// Arriving callback for each explode pass. The player is unlocked and the camera follows
        /// again, so the player can move while bullets fire along the explode path.
        /// </summary>
        public void StartMazeExplode(Behavior b)
        {
            collision_category_override = Category.None;

            RoomController.MyPlayer().Unlock();
            screen_source.camera_tracking = true;
        }

        /// <summary>
        /// Departing callback for each explode pass. It takes a fifteenth of max_hp: a max_hp of
        /// 450 loses 30 per pass, or 90 per three-maze loop.
        /// </summary>
        public void EndMazeExplode(Behavior b)
        {
            // The boss handler is told first, with current_hp still holding the value before the
            // loss. Subtracting directly bypasses RemoveHealth, so the phase 3 guard there does
            // not apply.
            screen_source.boss_handler.ApplyHealthLoss(current_hp, max_hp / 15);
            current_hp -= max_hp / 15;
            collision_category_override = Category.None;
        }

        /// <summary>
        /// Path-point callback for the explode passes. It builds a Cataclysm bullet at the reached
        /// position and ignores n.
        /// </summary>
        public void ExplodePathReached(Vector2 position, int n)
        {
            Spell_Cataclysm_Bullet bb = new Spell_Cataclysm_Bullet(cataclysm, position, -1, null);
            bb.FinalizeSetup();

            // The bullet goes into the spell's own bullets list, not into the screen's objects.
            cataclysm.bullets.Add(bb);
        }

        /// <summary>
        /// Arriving callback for Right Wall. It picks a target on one wall, counts the dash, resets
        /// speed, drops a volcano on even dashes and chooses whether to dash again or return to
        /// wandering.
        /// </summary>
        void RightWallStart(Behavior b)
        {
            if (move_counter == 0)
                base_move_speed += 20;

            // Right Wall uses wall index 1 and Left Wall uses 3, each with the same .5 second
            // argument.
            b.move_to_point = screen_source.current_room.RandomSpotOnWall(1, .5f);

            move_counter += 1;
            // Resetting here restarts Update's +0.5-per-update ramp at every dash. After 40
            // updates, for example, the speed is 26 + 20 = 46.
            base_move_speed = original_move_speed;

            // Volcanoes come on dashes 2, 4 and 6, so a full sequence of six dashes drops three.
            if (move_counter % 2 == 0)
                PlaceVolcano();

            // On the sixth start the counter is 6 > 5, so reaching this wall returns to Phase 2
            // Wander. The speed drops 20 below the baseline until StartPhase2Wander resets it.
            if (move_counter > num_wall_moves)
            {
                b.move_to_point_reached_next_behavior = behavior_Phase_2_Wander;

                base_move_speed -= 20;
            }
            else
            {
                // Alternates sides: from Right Wall the next dash is Left Wall.
                b.move_to_point_reached_next_behavior = behavior_WallToWallLeft;
            }

        }

        /// <summary>
        /// Mirror of RightWallStart, with wall index 3 and Right Wall as the next dash. Both share
        /// move_counter, so the count runs across sides.
        /// </summary>
        void LeftWallStart(Behavior b)
        {
            if (move_counter == 0)
                base_move_speed += 20;

            b.move_to_point = screen_source.current_room.RandomSpotOnWall(3, .5f);

            move_counter += 1;
            base_move_speed = original_move_speed;

            if (move_counter % 2 == 0)
                PlaceVolcano();

            if (move_counter > num_wall_moves)
            {
                b.move_to_point_reached_next_behavior = behavior_Phase_2_Wander;
                base_move_speed -= 20;
            }
            else
            {
                b.move_to_point_reached_next_behavior = behavior_WallToWallRight;
            }

        }

        /// <summary>
        /// Resets speed to the baseline and the dash counter to zero, so each wall sequence starts
        /// again with six dashes.
        /// </summary>
        private void StartPhase2Wander(Behavior b)
        {
            base_move_speed = original_move_speed;
            move_counter = 0;
        }

        /// <summary>
        /// Wipes the flames left by dashes when the wander ends, just before the next random state
        /// begins.
        /// </summary>
        private void EndPhase2Wander(Behavior b)
        {
            KillFlames();
        }

        /// <summary>
        /// Moves the light range between its bounds, lets the base class update, then during wall
        /// dashes ramps speed and drops trail flames.
        /// </summary>
        public override void Update(RunersTime time)
        {
            // Only runs once LoadLight has created the light.
            if (this.light != null)
            {
                if (this.lightFlickerUp)
                {
                    // The range rises by .4 per update until it passes 74, then falls until it
                    // reaches 68. Each flip still applies that update's step, so the range
                    // overshoots each bound by about one step.
                    if (this.light.Range > 68 + 6)
                    {
                        this.lightFlickerUp = false;
                    }

                    this.light.Range += .4f;
                }
                else
                {
                    if (this.light.Range <= 68)
                    {
                        this.lightFlickerUp = true;
                    }

                    this.light.Range -= .4f;
                }
            }

            // Runs after the flicker and before the dash logic, so the dash speed ramp and trail
            // below act after the base update.
            base.Update(time);

            // Only during the two wall-dash states. Other behaviors keep whatever speed their
            // callbacks set.
            if (bm.current_behavior == behavior_WallToWallRight || bm.current_behavior == behavior_WallToWallLeft)
            {
                // Adds .5 every update with no cap, so the speed reached depends on how many
                // updates a dash takes. The next dash start resets it.
                this.base_move_speed += .5f;

                // At most one flame per .05 of game time, and fewer if updates come further apart
                // than that. Each flame lands at the boss position and is tracked for KillFlames.
                if (UberLibrary.uber_Misc.has_time_expired(.05f, last_flame_time, time))
                {
                    last_flame_time = time.gameTime;
                    MakeFlame(body.Position);
                }
            }
        }

        /// <summary>
        /// Calls Die on every tracked flame, then empties the list so later calls do not revisit
        /// them.
        /// </summary>
        void KillFlames()
        {
            foreach (Hazard_FireBoss1_Flame f in current_flames)
            {
                f.Die();
            }

            current_flames.Clear();
        }

        /// <summary>
        /// Creates a flame hazard at the given world position and adds it both to the screen's
        /// objects and to current_flames, so KillFlames can remove it later.
        /// </summary>
        void MakeFlame(Vector2 position)
        {
            Hazard_FireBoss1_Flame f = new Hazard_FireBoss1_Flame(screen_source, position, -1, null);
            f.FinalizeSetup();

            screen_source.objects.Add(f);
            current_flames.Add(f);
        }

        /// <summary>
        /// In phase 3, any health loss whose type is not Self is dropped before reaching the base
        /// class.
        /// </summary>
        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
            if (this.phase == 3 && type != RemoveHealthType.Self) return;

            base.RemoveHealth(amount, type);
        }

        /// <summary>
        /// Queues a volcano rock at a random room point 1.5 from now, with a trail particle marking
        /// the spot until it lands.
        /// </summary>
        void PlaceVolcano()
        {
            // Picked now and held by the delegate below, so each call hits its own spot even when
            // three are queued together.
            Vector2 position = screen_source.current_room.RandomPointInRoom(2);

            // Runs after the delay. It builds the rock from the Volcano spell, calls FinalizeSetup
            // and LoadContent, adds it to the screen and fires the spell's explosion particle at
            // the spot in display units.
            ScriptFunction sf = delegate(Runers.Utilities.RunersTime time, object data)
            {
                Spell_Volcano_Rock vr = new Spell_Volcano_Rock(this.bm.spells[spell_1_Volcano].spell, position, -1);
                vr.FinalizeSetup();
                vr.LoadContent();
                screen_source.objects.Add(vr);
                screen_source.TriggerPEMParticle(this.bm.spells[this.spell_1_Volcano].spell.particle_explosion, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(position));
            };
            // Both this delay and the trail emission below use 1.5, so the marker lasts until the
            // rock appears.
            Runers.Utilities.Script.CallIn(screen_source, 1.5f, sf, null);

            Runers.Utilities.TimedEmitter.Emit(screen_source, this.bm.spells[this.spell_1_Volcano].spell.particle_trail2, 1.5f, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(position));
        }

        /// <summary>
        /// Pulls the boss back inside the room while it is active, when forced or when the room is
        /// locked. It does nothing while drawing, so shape and maze tracing is never corrected.
        /// </summary>
        public override void HandleOutsideRoom(bool force_check)
        {
            if (this.drawing) return;

            if (this.active == ActiveState.Active && this.body != null)
            {
                if (force_check || screen_source.current_room.locked)
                {
                    //Make sure the boss it not outside the room.
                    int count = 0;
                    // Each pass steps the body along GetVectorToVector toward the room centre, and
                    // the test uses BodyOrLastPosition until the boss is inside the room bounds.
                    while (!screen_source.current_room.InsideRoomBounds(BodyOrLastPosition))
                    {
                        body.Position += uber_Misc.GetVectorToVector(body.Position, screen_source.current_room.RoomCenter);
                        // The test fires on the 302nd pass, adding a random shift of up to 4 on
                        // each axis. The count then resets, so a shift comes every 302 passes
                        // while the boss stays outside.
                        if (count++ > 300)
                        {
                            body.Position += new Vector2(Globals.RandomFloatBetween(-4, 4), Globals.RandomFloatBetween(-4, 4));

                            count = 0;
                        }
                    }
                }
            }
        }
    }
}
