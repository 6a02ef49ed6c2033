/*
 * Defines a shrouded ninja enemy that alternates between two behaviors. Wander keeps about 13 away
 * and throws stars. Casting the dummy shroud spell switches it to a close-range charge, which ends
 * when it casts Chakram Sweep. Entering the charge raises base_move_speed by 22 and removes the
 * light; leaving it subtracts the 22 and recreates the light with the same arguments LoadContent
 * uses, so the two callbacks must stay in step. LoadContent registers sounds, walk, cast and hurt
 * animations and hook delegates, and InitDropTable rebuilds loot with champion extras.
 */
namespace Runers.Objects
{
    class Enemy_Shrouded_Ninja : Enemy
    {
        /// <summary>
        /// Behavior indices from bm.AddBehavior. Each one is the other's
        /// ends_on_spell_shoot_next_behavior, which forms a two-state loop.
        /// </summary>
        private int behavior_Wander;
        private int behavior_Charge;

        /// <summary>
        /// Spell indices from bm.AddSpell. The behaviors' can_shoot_spells lists and
        /// ends_on_specific_spell_shoot conditions refer to them.
        /// </summary>
        private int spell_Throwing_Star;
        private int spell_Dummy_Shroud;
        private int spell_Chakram_Sweep;

        /// <summary>
        /// Sets stats and shadow only. No damage or bullet values are assigned here, so those stay
        /// at whatever Enemy gives them.
        /// </summary>
        public Enemy_Shrouded_Ninja(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryShroudedNinjaName;
            unique_object_id = 87;

            // 20 is the resting speed. StartCharge and EndCharge add and remove 22 on top of it
            // while the game runs.
            base_move_speed = 20.0f;
            base_hp = 26.0f;
            base_density = 1.0f;
            body_size = 0.5f;
            xp = 7f;
            entity_type = Utilities.Enums.EntityType.Humanoid;

            shadow_size = ShadowSize.s16;
            // Draws the s16 shadow 13 pixels below the body position.
            shadow_offset_pixels = new Microsoft.Xna.Framework.Vector2(0f, 13f);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Death sounds play at 0.15 and hit sounds at 0.2. No attack swing sounds are
            // registered for this enemy.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/die3");
            s_die_volume = 0.15f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/female/pack1/hit3");
            s_hit_volume = 0.2f;

            //Load all of the animations we need for the enemy
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 2),
                                                                                new Microsoft.Xna.Framework.Point(1, 2),
                                                                                new Microsoft.Xna.Framework.Point(2, 2)});

            // Each walk direction cycles three frames that share the second point coordinate,
            // played at speed .35 and scaled by movement.
            utm.SetSpeed(texture_left, .35f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 4),
                                                                                new Microsoft.Xna.Framework.Point(1, 4),
                                                                                new Microsoft.Xna.Framework.Point(2, 4)});

            utm.SetSpeed(texture_up, .35f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 1),
                                                                                new Microsoft.Xna.Framework.Point(1, 1),
                                                                                new Microsoft.Xna.Framework.Point(2, 1)});

            utm.SetSpeed(texture_down, .35f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 3),
                                                                                new Microsoft.Xna.Framework.Point(1, 3),
                                                                                new Microsoft.Xna.Framework.Point(2, 3)});

            utm.SetSpeed(texture_right, .35f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            //////////
            /// cast
            //////////
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 8),
                                                                                new Microsoft.Xna.Framework.Point(1, 8),
                                                                                new Microsoft.Xna.Framework.Point(2, 8)});

            // Unlike the hurt poses, the cast animations are three-frame cycles. They get no
            // SetSpeed call, so they run at whatever speed RegisterAnimation leaves them with.
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 7),
                                                                                new Microsoft.Xna.Framework.Point(1, 7),
                                                                                new Microsoft.Xna.Framework.Point(2, 7)});

            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 5),
                                                                                new Microsoft.Xna.Framework.Point(1, 5),
                                                                                new Microsoft.Xna.Framework.Point(2, 5)});

            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 6),
                                                                                new Microsoft.Xna.Framework.Point(1, 6),
                                                                                new Microsoft.Xna.Framework.Point(2, 6)});

            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            //////////
            /// hurt
            //////////
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(2, 9)});

            // Hurt poses are single frames held with a pause of 10.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(3, 9)});

            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(0, 9)});

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/assassin/assassin", 32, 0, 32, 0, 4, 11,
                new Microsoft.Xna.Framework.Vector2(16, 20), new Microsoft.Xna.Framework.Point[] {   new Microsoft.Xna.Framework.Point(1, 9)});

            utm.SetPause(texture_hurt_right, 10);

            //default
            utm.SetStandardAnimation(texture_down);

            //Set the functions
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            // Assigns the cast-texture hook, which the knight does not set. The cast animations
            // registered above exist for this hook.
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            //Create the physics body as normal
            CreateStandardBody();

            // Attaches a LightYellow light with 50f at load. EndCharge recreates it with exactly
            // these arguments, so if one call changes, the other must change with it.
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Microsoft.Xna.Framework.Color.LightYellow, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// <see cref="Enemy.LoadBehaviors()"/>
        /// </summary>
        public override void LoadBehaviors()
        {
            // A fresh manager, so calling this again drops any earlier behaviors and spells.
            bm = new Utilities.BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            behavior_Charge = bm.AddBehavior();

            // The throwing star uses 7 as its AddSpell setting. bm_cooldown_is_spells_cooldown
            // makes the manager follow the spell's own cooldown.
            spell_Throwing_Star = bm.AddSpell(new Spells.Spell_Throwing_Star(this, false, -1), 7f);
            bm.spells[spell_Throwing_Star].bm_cooldown_is_spells_cooldown = true;
            // The dummy spell works as a trigger: shooting it ends Wander and starts the charge.
            // Its cooldown of 5 is set at the end of this method, through a cast to Spell_Dummy,
            // because bm.spells holds the spell as its base type.
            spell_Dummy_Shroud = bm.AddSpell(new Spells.Spell_Dummy(this, false, -1), 1f);
            // Chakram Sweep gets extra AddSpell settings (1, 0, -1, 2, 0) beyond what the other
            // spells use.
            spell_Chakram_Sweep = bm.AddSpell(new Spells.Spell_ChakramSweep(this, false, -1), 1f, 0f, -1f, 2f, 0f);

            // With this flag set, each behavior lists its own castable spells: throwing star and
            // shroud in Wander, and chakram in the charge.
            bm.spells_defined_per_behavior = true;
            
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Throwing_Star);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Dummy_Shroud);
            bm.behaviors[behavior_Wander].look_at_target = true;
            // Wander faces the target, prefers a distance of 13 and zig-zags by 30 degrees.
            bm.behaviors[behavior_Wander].preferred_distance = 13f;
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 30f;
            bm.behaviors[behavior_Wander].ends_on_specific_spell_shoot = spell_Dummy_Shroud;
            bm.behaviors[behavior_Wander].ends_on_spell_shoot_next_behavior = behavior_Charge;

            // The charge behavior is titled Shrouded. It faces the target, prefers a distance of
            // 1, zigs by 20 degrees and rechecks direction every .3.
            bm.behaviors[behavior_Charge].title = "Shrouded";
            bm.behaviors[behavior_Charge].can_shoot_spells.Add(spell_Chakram_Sweep);
            bm.behaviors[behavior_Charge].look_at_target = true;
            bm.behaviors[behavior_Charge].preferred_distance = 1f;
            bm.behaviors[behavior_Charge].zigs = true;
            bm.behaviors[behavior_Charge].zig_degrees = 20f;
            bm.behaviors[behavior_Charge].direction_check_cooldown = .3f;
            // Arriving and departing run StartCharge and EndCharge, so every entry into the charge
            // is paired with an exit that undoes it.
            bm.behaviors[behavior_Charge].arriving_callback = StartCharge;
            bm.behaviors[behavior_Charge].departing_callback = EndCharge;
            // Casting Chakram Sweep ends the charge and returns to Wander, and leaving the charge
            // runs EndCharge through departing_callback.
            bm.behaviors[behavior_Charge].ends_on_specific_spell_shoot = spell_Chakram_Sweep;
            bm.behaviors[behavior_Charge].ends_on_spell_shoot_next_behavior = behavior_Wander;

            ((Spells.Spell_Dummy)bm.spells[spell_Dummy_Shroud].spell).SetCooldown(5.0f);
        }

        /// <summary>
        /// Runs on entering the charge. With the constructor's 20, speed becomes 42, and CleanLight
        /// removes the light for the duration of the charge.
        /// </summary>
        private void StartCharge(Utilities.Behavior b)
        {
            base_move_speed += 22f;
            CleanLight();
        }

        /// <summary>
        /// Reverses StartCharge: speed goes from 42 back to 20, and a new light is made with the
        /// LoadContent arguments. A departure without a matching arrival would drop speed below its
        /// resting value, so the two callbacks must stay paired.
        /// </summary>
        private void EndCharge(Utilities.Behavior b)
        {
            base_move_speed -= 22f;
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Microsoft.Xna.Framework.Color.LightYellow, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true);
        }

        public override void InitDropTable()
        {
            // Clears the table first so that repeated calls do not duplicate entries.
            ClearDropTable();

            drop_table.AddEntry(5f, Utilities.DropTable.DropRune,
                new Utilities.RuneDropperData(1));
            drop_table.AddEntry(5f, Utilities.DropTable.DropRune,
                new Utilities.RuneDropperData(0));

            drop_table.AddEntry(10f, Utilities.DropTable.DropHealthpack);

            // Champions keep the three base entries and add two combiner entries (3 at 20, 2 at
            // 30), two rune entries and another healthpack entry.
            if (is_champion)
            {
                drop_table.AddEntry(20f, Utilities.DropTable.DropCombiner, 3);
                drop_table.AddEntry(30f, Utilities.DropTable.DropCombiner, 2);

                drop_table.AddEntry(10f, Utilities.DropTable.DropRune,
                    new Utilities.RuneDropperData(1));
                drop_table.AddEntry(5f, Utilities.DropTable.DropRune,
                    new Utilities.RuneDropperData(2));

                drop_table.AddEntry(5f, Utilities.DropTable.DropHealthpack);
            }
        }
    }
}
