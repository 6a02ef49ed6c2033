/*
 * A miniboss enemy whose hit points scale with the world level. It registers its sprite-sheet
 * animations, sounds, particles, body and light, then builds its AI as a set of behaviors and
 * spells inside a behavior manager. Wander lobs bombs and hands off at random to one of five
 * identical point-run behaviors, each of which sprints to a random spot in the room with one
 * random bomb. A dummy spell starts a two-second charge that ends in an arrow shot. The
 * constructor sets the stats, LoadContent loads the assets, and LoadBehaviors fills the index
 * fields that every callback below reads.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using UberLibrary;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Krypton;
using Krypton.Lights;
#endregion

namespace Runers.Objects
{
    class Enemy_Bombadier : Enemy
    {
        /// <summary>
        /// Derived in the constructor from the global level minus 4, clamped to 0..2, and used only
        /// to add hit points.
        /// </summary>
        int level; //0-2 based on world level

        //Spell indexes
        int spell_0_ArrowShoot;
        /// <summary>
        /// These hold indices returned by bm.AddSpell and mean nothing until LoadBehaviors runs.
        /// PointRun picks a random index from spell_1 to spell_6, so the six bombs must stay
        /// registered one after another with no other spell between them.
        /// </summary>
        int spell_1_FlameBomb;
        int spell_2_ShockBomb;
        int spell_3_IceBomb;
        int spell_4_SpeedBomb;
        int spell_5_EarthBomb;
        int spell_6_FairyBomb;
        int spell_7_DummyArrowShotCharge;

        //Behavior indexes
        public int behavior_0_Wander;
        /// <summary>
        /// Behaviors 1 to 5 share one configuration. Wander lists all five as random follow-ups, so
        /// a run is simply one of several equal draws.
        /// </summary>
        int behavior_1_PointRun;
        int behavior_2_PointRun;
        int behavior_3_PointRun;
        int behavior_4_PointRun;
        int behavior_5_PointRun;
        int behavior_6_ArrowCharge;

        //Unique Animations
        int arrow_charge_animation = -1;

        //Unique Particles
        int charge_arrow_particle = -1;

        /// <summary>
        /// Only sets stats and presentation values. Assets, the physics body and the AI are built
        /// later in LoadContent and LoadBehaviors.
        /// </summary>
        public Enemy_Bombadier(PhysicsGameScreen source, int unique_id_override) //default values for an enemy, for them to be changed in LoadContent()
            : base(source, unique_id_override)
        {
            // Example: current level 5 gives 1, level 3 gives -1 clamped to 0, and level 8 gives 4
            // clamped to 2.
            level = uber_Misc.ClampInt(Globals.current_level - 4, 0, 2);

            name = GameText.BeastiaryLibraryBombadierName;
            unique_object_id = 137;

            base_move_speed = 20;
            // Gives 350, 410 or 470 hit points for levels 0, 1 and 2.
            base_hp = 350 + (60 * level);
            base_density = 1;
            body_size = 0.9f;
            xp = 50f;
            entity_type = Enums.EntityType.Humanoid;
            shadow_size = ShadowSize.s32;
            shadow_offset_pixels = new Vector2(0, 15);
            is_miniboss = true;
            override_on_hit_max_hp = 30;
        }

        /// <summary>
        /// The base setup runs first, then this enemy's own assets are registered. The body and
        /// light come last because they depend on values such as body_size set in the constructor.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // The index is kept in a field because ChargeArrow emits this particle each time an
            // arrow charge starts.
            charge_arrow_particle = screen_source.RegisterPEMParticle("particles/enemies/bombadier/arrow_shot_charge");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die3");
            s_die_volume = 0.4f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit3");
            s_hit_volume = 0.4f;

            // Every animation slices the same sheet, and each Point picks one frame by column and
            // row. Walking uses three frames per direction from rows 1 to 4: down, left, right,
            // up.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_left, 0.35f);
            // The walk animations loop in Reverse mode and scale with movement, so they follow how
            // fast the body moves.
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The cast animations use rows 5 to 8 with the same three columns. Unlike the walk
            // animations, they get no SetSpeed call.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 8), new Point(1, 8), new Point(2, 8));
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Each hurt pose is a single frame from row 9, shown through a pause of 10 instead of
            // an animation speed.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(2, 9));
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(3, 9));
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 9));
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(1, 9));
            utm.SetPause(texture_hurt_right, 10);

            // The arrow charge reuses the facing-down row but only its first and third frames, and
            // it runs slightly slower than walking.
            arrow_charge_animation = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bombadier/bombadier", 48, 0, 64, 0, 4, 11, new Vector2(24, 39), new Point(0, 1), new Point(2, 1));
            utm.SetSpeed(arrow_charge_animation, 0.28f);

            // Facing down is the animation shown when nothing else overrides it.
            utm.SetStandardAnimation(texture_down);

            // These delegates plug the shared 3-sound and 4-direction helpers into the base
            // enemy's hit, cast, facing and death handling. They must use the animation indices
            // registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            die_sound_function = DieSoundFunction3;

            // The body is created after the animations are registered, and the light is attached
            // to the screen's light texture.
            CreateStandardBody();
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// Builds a fresh manager, so any earlier behaviors and spells are dropped. The indices
        /// stored in the fields are only valid for this manager.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            
            //Define behaviors
            behavior_0_Wander = bm.AddBehavior();
            // The add order fixes the behavior indices. Wander, added first just above, is the one
            // the other behaviors fall back to.
            behavior_1_PointRun = bm.AddBehavior();
            behavior_2_PointRun = bm.AddBehavior();
            behavior_3_PointRun = bm.AddBehavior();
            behavior_4_PointRun = bm.AddBehavior();
            behavior_5_PointRun = bm.AddBehavior();
            behavior_6_ArrowCharge = bm.AddBehavior();

            //Define spells available
            spell_0_ArrowShoot = bm.AddSpell(new Spell_Arrow_Shot(this, false, -1), 1f, 0.5f);
            // Flame and Ice are registered with different numeric settings (3, 0.4) from the other
            // bombs (1, 0.5).
            spell_1_FlameBomb = bm.AddSpell(new Spell_Flame_Bomb(this, false, -1), 3f, 0.4f);
            spell_2_ShockBomb = bm.AddSpell(new Spell_Shock_Bomb(this, false, -1), 1f, 0.5f);
            spell_3_IceBomb = bm.AddSpell(new Spell_Ice_Bomb(this, false, -1), 3f, 0.4f);
            spell_4_SpeedBomb = bm.AddSpell(new Spell_Speed_Bomb(this, false, -1), 1f, 0.5f);
            spell_5_EarthBomb = bm.AddSpell(new Spell_Earth_Bomb(this, false, -1), 1f, 0.5f);
            spell_6_FairyBomb = bm.AddSpell(new Spell_Fairy_Bomb(this, false, -1), 1f, 0.5f);
            // The dummy spell does nothing by itself. When it is cast, its callback ChargeArrow
            // runs, and that is the only way an arrow attack starts.
            spell_7_DummyArrowShotCharge = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0.5f, -1, -1, 0f, 1f, new BehaviorSpellOptions.SpellCastCallback(ChargeArrow));

            // With this flag set, a behavior may only shoot the spells in its own can_shoot_spells
            // list. This is why PointRun can restrict a run to a single bomb by editing that list.
            bm.spells_defined_per_behavior = true;

            //define behaviors that use those spells
            bm.behaviors[behavior_6_ArrowCharge].title = "Arrow Shot";
            // The charger stands still and fires nothing on its own. Its shots come only through
            // ShootSpellOverride in ChargeArrow and ArrowShooter.
            bm.behaviors[behavior_6_ArrowCharge].can_move = false;
            bm.behaviors[behavior_6_ArrowCharge].can_shoot = false;
            // It lasts 4 seconds, and the charge animation ends after 2, so the arrow fires midway
            // and the enemy then stays idle before returning to Wander.
            bm.behaviors[behavior_6_ArrowCharge].ends_at_time = 4f; 
            bm.behaviors[behavior_6_ArrowCharge].next_behavior = behavior_0_Wander;

            bm.behaviors[behavior_0_Wander].title = "Wander";
            // Wander's list has all six bombs plus the dummy charge spell, but not the arrow spell
            // itself.
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_1_FlameBomb);
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_2_ShockBomb);
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_3_IceBomb);
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_4_SpeedBomb);
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_5_EarthBomb);
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_6_FairyBomb);
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_7_DummyArrowShotCharge);
            // These are the five point runs Wander can hand off to at random.
            bm.behaviors[behavior_0_Wander].possible_random_behaviors.Add(behavior_1_PointRun);
            bm.behaviors[behavior_0_Wander].possible_random_behaviors.Add(behavior_2_PointRun);
            bm.behaviors[behavior_0_Wander].possible_random_behaviors.Add(behavior_3_PointRun);
            bm.behaviors[behavior_0_Wander].possible_random_behaviors.Add(behavior_4_PointRun);
            bm.behaviors[behavior_0_Wander].possible_random_behaviors.Add(behavior_5_PointRun);
            bm.behaviors[behavior_0_Wander].look_at_target = true;
            bm.behaviors[behavior_0_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_0_Wander].strafe_if_in_preffered_distance = true;
            // Wander keeps to about 16 units from its closest hostile target. Inside that range it
            // strafes, and elsewhere it zigzags by 20 degrees.
            bm.behaviors[behavior_0_Wander].preferred_distance = 16f;
            bm.behaviors[behavior_0_Wander].zigs = true;
            bm.behaviors[behavior_0_Wander].zig_degrees = 20f;
            // Wander ends after 5 seconds.
            bm.behaviors[behavior_0_Wander].ends_at_time = 5f;

            //Point Runner behaviors
            bm.behaviors[behavior_1_PointRun].title = "Point 1";
            bm.behaviors[behavior_1_PointRun].look_at_target = true;
            bm.behaviors[behavior_1_PointRun].new_target_closest_hostile = true;
            // A run ignores the target for movement and heads for move_to_point, which
            // PointInitCallback sets, but still turns to face the target.
            bm.behaviors[behavior_1_PointRun].moves_regarding_target = false;
            bm.behaviors[behavior_1_PointRun].move_to_point_distance_to_trigger = 0.5f;
            bm.behaviors[behavior_1_PointRun].init_callback = PointInitCallback;
            bm.behaviors[behavior_1_PointRun].arriving_callback = PointRun;
            // This undoes the +30 that PointRun adds, so each run leaves base_move_speed where it
            // found it only if the two callbacks fire in pairs.
            bm.behaviors[behavior_1_PointRun].departing_callback = delegate(Behavior b) { base_move_speed -= 30f; };
            // The run returns to Wander when it gets within 0.5 units of the point, or after 3
            // seconds if it never arrives.
            bm.behaviors[behavior_1_PointRun].move_to_point_reached_next_behavior = behavior_0_Wander;
            bm.behaviors[behavior_1_PointRun].ends_at_time = 3f;
            bm.behaviors[behavior_1_PointRun].next_behavior = behavior_0_Wander;

            bm.behaviors[behavior_2_PointRun].title = "Point 2";
            bm.behaviors[behavior_2_PointRun].look_at_target = true;
            bm.behaviors[behavior_2_PointRun].new_target_closest_hostile = true;
            bm.behaviors[behavior_2_PointRun].moves_regarding_target = false;
            bm.behaviors[behavior_2_PointRun].move_to_point_distance_to_trigger = 0.5f;
            bm.behaviors[behavior_2_PointRun].init_callback = PointInitCallback;
            bm.behaviors[behavior_2_PointRun].arriving_callback = PointRun;
            bm.behaviors[behavior_2_PointRun].departing_callback = delegate(Behavior b) { base_move_speed -= 30f; };
            bm.behaviors[behavior_2_PointRun].move_to_point_reached_next_behavior = behavior_0_Wander;
            bm.behaviors[behavior_2_PointRun].ends_at_time = 3f;
            bm.behaviors[behavior_2_PointRun].next_behavior = behavior_0_Wander;

            bm.behaviors[behavior_3_PointRun].title = "Point 3";
            bm.behaviors[behavior_3_PointRun].look_at_target = true;
            bm.behaviors[behavior_3_PointRun].new_target_closest_hostile = true;
            bm.behaviors[behavior_3_PointRun].moves_regarding_target = false;
            bm.behaviors[behavior_3_PointRun].move_to_point_distance_to_trigger = 0.5f;
            bm.behaviors[behavior_3_PointRun].init_callback = PointInitCallback;
            bm.behaviors[behavior_3_PointRun].arriving_callback = PointRun;
            bm.behaviors[behavior_3_PointRun].departing_callback = delegate(Behavior b) { base_move_speed -= 30f; };
            bm.behaviors[behavior_3_PointRun].move_to_point_reached_next_behavior = behavior_0_Wander;
            bm.behaviors[behavior_3_PointRun].ends_at_time = 3f;
            bm.behaviors[behavior_3_PointRun].next_behavior = behavior_0_Wander;

            bm.behaviors[behavior_4_PointRun].title = "Point 4";
            bm.behaviors[behavior_4_PointRun].look_at_target = true;
            bm.behaviors[behavior_4_PointRun].new_target_closest_hostile = true;
            bm.behaviors[behavior_4_PointRun].moves_regarding_target = false;
            bm.behaviors[behavior_4_PointRun].move_to_point_distance_to_trigger = 0.5f;
            bm.behaviors[behavior_4_PointRun].init_callback = PointInitCallback;
            bm.behaviors[behavior_4_PointRun].arriving_callback = PointRun;
            bm.behaviors[behavior_4_PointRun].departing_callback = delegate(Behavior b) { base_move_speed -= 30f; };
            bm.behaviors[behavior_4_PointRun].move_to_point_reached_next_behavior = behavior_0_Wander;
            bm.behaviors[behavior_4_PointRun].ends_at_time = 3f;
            bm.behaviors[behavior_4_PointRun].next_behavior = behavior_0_Wander;

            bm.behaviors[behavior_5_PointRun].title = "Point 5";
            bm.behaviors[behavior_5_PointRun].look_at_target = true;
            bm.behaviors[behavior_5_PointRun].new_target_closest_hostile = true;
            bm.behaviors[behavior_5_PointRun].moves_regarding_target = false;
            bm.behaviors[behavior_5_PointRun].move_to_point_distance_to_trigger = 0.5f;
            bm.behaviors[behavior_5_PointRun].init_callback = PointInitCallback;
            bm.behaviors[behavior_5_PointRun].arriving_callback = PointRun;
            bm.behaviors[behavior_5_PointRun].departing_callback = delegate(Behavior b) { base_move_speed -= 30f; };
            bm.behaviors[behavior_5_PointRun].move_to_point_reached_next_behavior = behavior_0_Wander;
            bm.behaviors[behavior_5_PointRun].ends_at_time = 3f;
            bm.behaviors[behavior_5_PointRun].next_behavior = behavior_0_Wander;


            ((Spell_Dummy)bm.spells[spell_7_DummyArrowShotCharge].spell).SetCooldown(20f);
        }

        /// <summary>
        /// Shared arriving callback for all five runs. It swaps the behavior's spell list for one
        /// random bomb between Flame and Fairy, then speeds the enemy up. The edited list stays on
        /// that behavior object until the next time the callback runs.
        /// </summary>
        private void PointRun(Behavior b)
        {
            b.can_shoot_spells.Clear();
            b.can_shoot_spells.Add(Globals.RandomIntBetween(spell_1_FlameBomb, spell_6_FairyBomb));
            // The departing callback takes this 30 away again.
            base_move_speed += 30f;
        }

        /// <summary>
        /// Fires when the dummy spell is cast from Wander. It starts a 2-second charge animation
        /// that calls ArrowShooter when it finishes, shows the charge particle for the same 2
        /// seconds, and switches to the stationary charge behavior. It then throws Flame, Ice and
        /// Speed bombs right away.
        /// </summary>
        private void ChargeArrow()
        {
            utm.InsertAnimationTimed(arrow_charge_animation, 2f, screen_source.time.gameTime, ArrowShooter);
            TimedEmitter.Emit(screen_source, charge_arrow_particle, 2f, this, 1f);
            // The charge behavior is inserted before the override calls, which name that same
            // behavior as the one they shoot from.
            bm.InsertBehavior(behavior_6_ArrowCharge);
            // Override shots get around the can_shoot = false setting on the charge behavior.
            bm.ShootSpellOverride(bm.behaviors[behavior_6_ArrowCharge], spell_1_FlameBomb);
            bm.ShootSpellOverride(bm.behaviors[behavior_6_ArrowCharge], spell_3_IceBomb);
            bm.ShootSpellOverride(bm.behaviors[behavior_6_ArrowCharge], spell_4_SpeedBomb);
            
        }

        /// <summary>
        /// Runs as the completion callback of the charge animation. It fires the arrow through an
        /// override because the charge behavior cannot shoot and the arrow is in no behavior's
        /// spell list.
        /// </summary>
        private void ArrowShooter()
        {
            bm.ShootSpellOverride(bm.behaviors[behavior_6_ArrowCharge], spell_0_ArrowShoot);
        }

        /// <summary>
        /// Runs when a point run starts. It picks a fresh random destination in the current room,
        /// so successive runs go to different places.
        /// </summary>
        private void PointInitCallback(Behavior b)
        {
            b.move_to_point = screen_source.current_room.RandomPointInRoom();
        }

        /// <summary>
        /// The table is cleared before it is refilled, so calling this again does not stack
        /// duplicate entries.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            // Two rune entries, with rune data 1 and 0, plus a health pack entry below, make up
            // the drop pool for every Bombadier.
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));

            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // A champion adds combiner, extra rune (including data 2) and extra health pack
            // entries on top of the base ones instead of replacing them.
            if (is_champion)
            {
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
