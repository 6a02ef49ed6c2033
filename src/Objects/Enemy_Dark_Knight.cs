/*
 * Defines a dark knight enemy. The constructor sets its base stats. LoadContent registers its
 * sounds, its directional walk, hurt and cast animations, its hook delegates, and a physics body
 * with a melee collision handler. LoadBehaviors builds three behaviors linked by next_behavior
 * indices, plus three spells. Guard wanders at random until a hostile comes close, Chase pursues
 * and dodges until the target gets far, and Find is a short timed state entered when the knight is
 * hurt while guarding. InitDropTable rebuilds the loot entries and appends extra ones for
 * champions.
 */
namespace Runers.Objects
{
    class Enemy_Dark_Knight : Enemy
    {
        /// <summary>
        /// Indices returned by bm.AddBehavior. They address each behavior's settings and also serve
        /// as next_behavior targets, so they only hold meaningful values after LoadBehaviors has
        /// run.
        /// </summary>
        private int behavior_Guard;
        private int behavior_Chase;
        private int behavior_Find;

        /// <summary>
        /// Indices returned by bm.AddSpell, one for each spell registered in LoadBehaviors.
        /// </summary>
        private int spell_0_Spell_Pike_Dance;
        private int spell_1_Spell_Chakram_Sweep;
        private int spell_2_Spell_Knife;

        /// <summary>
        /// Only assigns stat and shadow fields. Sprites, sounds, the spell list and the physics
        /// body are all set up in LoadContent, not here.
        /// </summary>
        public Enemy_Dark_Knight(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryDarkKnightName;
            unique_object_id = 55;

            base_move_speed = 20;
            base_hp = 40f;
            base_density = 1f;
            body_size = 0.5f;
            damage = 1.0f;
            xp = 6f;
            entity_type = Utilities.Enums.EntityType.Humanoid;

            base_bullet_size = 2.0f;
            base_bullet_speed = 0.5f;

            shadow_size = ShadowSize.s24;
            // Draws the s24 shadow 14 pixels below the body position on the vertical axis, with no
            // horizontal shift.
            shadow_offset_pixels = new Microsoft.Xna.Framework.Vector2(0f, 14f);
        }

        public override void LoadContent()
        {
            // Runs the base setup before the knight-specific particle, sounds and animations are
            // registered on top of it.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Starts with an empty spell list. The knight's spells are registered through the
            // behavior manager in LoadBehaviors instead.
            spells = new System.Collections.Generic.List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die3");
            s_die_volume = 0.4f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit3");
            s_hit_volume = 0.4f;

            // Swing sounds play at 0.06, far quieter than the 0.4 used for hit and death sounds.
            s_attack_volume = 0.06f;
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/generic/swing1");
            s_attack2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/generic/swing2");
            s_attack3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/generic/swing3");

            //Load all of the animations we need for the enemy
            //left
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13,
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 1),
                                                                                                    new Microsoft.Xna.Framework.Point(1, 1),
                                                                                                    new Microsoft.Xna.Framework.Point(2, 1) });

            // The four walk blocks are identical apart from their frame points, which share the
            // second coordinate within each block. Any change to speed, loop behavior or movement
            // scaling has to be repeated in all four.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            //up
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13,
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 3),
                                                                                                    new Microsoft.Xna.Framework.Point(1, 3),
                                                                                                    new Microsoft.Xna.Framework.Point(2, 3) });

            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            //down
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13,
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 0),
                                                                                                    new Microsoft.Xna.Framework.Point(1, 0),
                                                                                                    new Microsoft.Xna.Framework.Point(2, 0) });

            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            //right
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13,
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 2),
                                                                                                    new Microsoft.Xna.Framework.Point(1, 2),
                                                                                                    new Microsoft.Xna.Framework.Point(2, 2) });

            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            //////////
            /// hurt 
            /////////
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13,
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(1, 10) });

            // Hurt and cast poses are single-frame animations. They are held with SetPause (10 for
            // hurt, 20 for cast) rather than given a playback speed.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13, 
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(3, 10) });

            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13, 
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 10) });

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13, 
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(2, 10) });

            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13, 
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(1, 6) });

            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13, 
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(1, 7) });

            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13, 
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(1, 5) });

            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/knight/knight_dark", 32, 0, 48, 0, 4, 13, 
                new Microsoft.Xna.Framework.Vector2(16, 28), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(1, 8) });

            utm.SetPause(texture_cast_left, 20);

            //default
            utm.SetStandardAnimation(texture_down);


            //Set the functions
            on_hit_sound_function = OnHitSoundFunction3;
            // The hooks are assigned only after every texture handle above exists. Each is a
            // base-class handler, so these lines pick existing behavior rather than adding
            // knight-specific code.
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            //Create the physics body as normal
            CreateStandardBody();

            // Subscribes the melee handler to the body's collision event. This has to follow
            // CreateStandardBody, because it reads the body that call sets up.
            body.OnCollision += CollisionEventMelee;
        }

        /// <summary>
        /// <see cref="Enemy.LoadBehaviors()"/>
        /// </summary>
        public override void LoadBehaviors()
        {
            // Creates a fresh manager, so calling this again discards any earlier behaviors and
            // spells before re-adding them.
            bm = new Utilities.BehaviorManager();

            behavior_Guard = bm.AddBehavior();
            behavior_Chase = bm.AddBehavior();
            behavior_Find = bm.AddBehavior();

            // All three spells are added with the same two AddSpell settings, 1 and 1.5.
            spell_0_Spell_Pike_Dance = bm.AddSpell(new Spells.Spell_PikeDance(this, false, -1), 1f, 1.5f);
            spell_1_Spell_Chakram_Sweep = bm.AddSpell(new Spells.Spell_ChakramSweep(this, false, -1), 1f, 1.5f);
            spell_2_Spell_Knife = bm.AddSpell(new Spells.Spell_Knife(this, false, -1), 1f, 1.5f);

            bm.behaviors[behavior_Guard].title = "Guard";
            // Guard ends as soon as a target is inside 8 and hands off to Chase. Getting hurt
            // sends it to Find instead. While guarding, the knight moves in random directions
            // (move 0.4, wait 1), without facing the target or shooting.
            bm.behaviors[behavior_Guard].maximum_distance = 8f;
            bm.behaviors[behavior_Guard].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Guard].ends_if_inside_range_bound = true;
            bm.behaviors[behavior_Guard].new_target_closest_hostile = true;
            bm.behaviors[behavior_Guard].can_shoot = false;
            bm.behaviors[behavior_Guard].look_at_target = false;
            bm.behaviors[behavior_Guard].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Guard].direction_check_cooldown = 0.5f;
            bm.behaviors[behavior_Guard].move_move = 0.4f;
            bm.behaviors[behavior_Guard].move_wait = 1f;
            bm.behaviors[behavior_Guard].moves_regarding_target = false;
            bm.behaviors[behavior_Guard].ends_on_getting_hurt_next_behavior = behavior_Find;

            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase returns to Guard only once the target is outside 13, which is wider than
            // Guard's 8. A target between the two bounds therefore neither starts nor stops a
            // chase. For example, at distance 10 a guarding knight keeps guarding and a chasing
            // knight keeps chasing.
            bm.behaviors[behavior_Chase].maximum_distance = 13f;
            bm.behaviors[behavior_Chase].minimum_distance = 0f;
            bm.behaviors[behavior_Chase].preferred_distance = 0f;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Guard;
            bm.behaviors[behavior_Chase].ends_if_outside_range_bound = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20f;
            // While chasing, bullet dodging calls Dodge through dodge_callback.
            bm.behaviors[behavior_Chase].bullet_dodging = true;
            bm.behaviors[behavior_Chase].dodge_callback = Dodge;

            bm.behaviors[behavior_Find].title = "Find";
            // Find zig-zags with a 0.1 direction cooldown and ends at time 1.5, always returning
            // to Guard. From there, Guard can switch to Chase if the target is inside 8.
            bm.behaviors[behavior_Find].new_target_closest_hostile = true;
            bm.behaviors[behavior_Find].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Find].zigs = true;
            bm.behaviors[behavior_Find].ends_at_time = 1.5f;
            bm.behaviors[behavior_Find].next_behavior = behavior_Guard;
        }

        /// <summary>
        /// Pushes the knight sideways. The direction is body.Rotation plus or minus π/2: a
        /// RandomInt(2) result of 0 gives the plus sign, and any other result gives the minus. The
        /// force is the current density times 500, so density 1 gives 500, and the push scales
        /// along with the body's mass.
        /// </summary>
        private void Dodge(Utilities.Behavior b)
        {
            ApplyForce(UberLibrary.uber_Misc.GetDirectionVectorFromRadians(body.Rotation + ((float)System.Math.PI / 2.0f) * (Utilities.Globals.RandomInt(2) == 0 ? 1 : -1)), GetCurrentDensity() * 500.0f);
        }

        public override void InitDropTable()
        {
            // Clears the table first so that rerunning this method does not stack duplicate
            // entries.
            ClearDropTable();

            drop_table.AddEntry(2f, Utilities.DropTable.DropRune,
                new Utilities.RuneDropperData(1));
            drop_table.AddEntry(3f, Utilities.DropTable.DropRune,
                new Utilities.RuneDropperData(0));

            drop_table.AddEntry(7f, Utilities.DropTable.DropHealthpack);

            // Champions keep the three base entries and gain four more: a combiner entry at 50,
            // two rune entries and a second healthpack entry.
            if (is_champion)
            {
                drop_table.AddEntry(50f, Utilities.DropTable.DropCombiner, 2);

                drop_table.AddEntry(10f, Utilities.DropTable.DropRune,
                    new Utilities.RuneDropperData(0));
                drop_table.AddEntry(5f, Utilities.DropTable.DropRune,
                    new Utilities.RuneDropperData(2));

                drop_table.AddEntry(5f, Utilities.DropTable.DropHealthpack);
            }
        }
    }
}
