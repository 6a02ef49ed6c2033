/*
 * Defines a slow earthen melee enemy that chases the closest hostile with a preferred distance of
 * 3 and no strafing, casts Root, and as a champion also casts Earth Spike. LoadContent loads quiet
 * hit, death and attack sounds and four directional walk animations, sets the 4D direction
 * function and melee collision functions, and builds the body with a melee collision handler.
 * SeparationEvent clears bullets from recently_hit_by, and InitDropTable fills the loot table.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics;
using Runers;
using Runers.Objects.Buffs;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Treant : Enemy
    {
        private int behavior_Chase;
        private int spell_0_Spell_Root;
        private int spell_1_Spell_EarthSpike;

        private Vector2 direction = Vector2.One;

        #region Creation

        public Enemy_Treant(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Treant";
            unique_object_id = 44;

            // Speed 20 and density 1 are the lowest of the enemies here, against 30 and 11 for the
            // crawler.
            base_move_speed = 20;
            base_hp = 18;
            base_density = 1f;
            damage = 1;
            body_size = 0.5f; // Radius
            xp = 4;

            entity_type = EntityType.Earthen;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            // Volumes are written as fractions: 0.5 / 20 = 0.025 for hits and 1 / 20 = 0.05 for
            // attacks, well under the crawler's 0.7.
            s_hit_volume = 0.5f / 20f;
            s_attack_volume = 1f / 20f;

            // Only the first hit, death and attack slots are filled, matching the ...Function1
            // sound pointers chosen below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Frames are 48 pixels square with the origin at (24, 24), the frame centre; rows map
            // down 0, left 1, right 2, up 3, each cycling columns 0 to 2.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/treant/treant", 48, 0, 48, 0, 3, 4, new Vector2(24, 24),
                new Point(0, 1),
                new Point(1, 1),
                new Point(2, 1));
            utm.SetSpeed(texture_left, 0.55f);
            // Loop behavior is written to the animation field directly here instead of through
            // SetLoopBehavior.
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/treant/treant", 48, 0, 48, 0, 3, 4, new Vector2(24, 24),
                new Point(0, 3),
                new Point(1, 3),
                new Point(2, 3));
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/treant/treant", 48, 0, 48, 0, 3, 4, new Vector2(24, 24),
                new Point(0, 0),
                new Point(1, 0),
                new Point(2, 0));
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/treant/treant", 48, 0, 48, 0, 3, 4, new Vector2(24, 24),
                new Point(0, 2),
                new Point(1, 2),
                new Point(2, 2));
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            utm.SetStandardAnimation(texture_down);

            // Function pointers
            on_hit_sound_function = OnHitSoundFunction1;
            // The 4D picker matches the four walk animations above.
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The OnCollision handler needs the body CreateStandardBody builds, so it is attached
            // after it.
            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // Behaviors
            behavior_Chase = bm.AddBehavior();

            // Spells
            spell_0_Spell_Root = bm.AddSpell(new Spell_Root(this, false, -1), 1.0f, 1.5f, -1.0f, 4.0f, 0f, 1f, null);

            // Behavior settings

            // Chase
            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase turns strafing off and sets a preferred_distance of 3; the summoner's Chase
            // sets neither and disables movement instead.
            bm.behaviors[behavior_Chase].strafes = false;
            bm.behaviors[behavior_Chase].preferred_distance = 3;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            // A direction_check_cooldown of 0.1 matches the crawler's behaviors.
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
        }

        /// <summary>
        /// Earth Spike joins Root in the manager that LoadBehaviors created, so this must run after
        /// it.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            spell_1_Spell_EarthSpike = bm.AddSpell(new Spell_EarthSpike(this, false, -1), 0.8f, 1.30f, -1.0f, -1.0f, 0f, 1f, null);
        }

        #endregion

        #region Misc

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // Same rule as the summoner: Cat2 and Cat11 bodies must carry a Bullet in UserData,
            // whose unique_instance_id is removed from recently_hit_by.
            if (b.Body.CollisionCategories == Category.Cat2 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove((b.Body.UserData as Bullet).unique_instance_id);
            }
        }

        #endregion



        #region Drops

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking entries; the table matches the
            // crawler's entry for entry.
            ClearDropTable();
            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            // is_champion must be set before this runs, or the four champion entries are skipped.
            if (is_champion == true)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }

        #endregion
    }
}
