/*
 * Sets up a four-direction beast enemy that chases the closest hostile and can cast
 * Spell_BlazingDash. LoadContent registers three-frame walk animations from one sheet for each
 * direction, sets the direction-based texture, sound and melee collision functions, and creates
 * the body. LoadBehaviors builds a single zigzagging Chase behavior plus the spell entry.
 * SeparationEvent and InitDropTable match Enemy_Burrower's.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.VisualBasic;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;



namespace Runers.Objects
{
    class Enemy_Flame_Voidling:Enemy
    {
        private int behavior_Chase;
        private int spell_0_Spell_BlazingDash;
        private Vector2 direction = Vector2.One;

        /// <summary>
        /// Compared with Enemy_Burrower it is faster (35 against 25), has less HP (12 against 15),
        /// lower density (0.5) and gives more xp (4 against 3.5).
        /// </summary>
        public Enemy_Flame_Voidling(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = "Flame Voidling";
            this.unique_object_id = 48;
            this.base_move_speed = 35.0f;
            this.base_hp = 12.0f;
            this.base_density = 0.5f;
            this.damage = 1.0f;
            this.body_size = 0.5f;
            this.xp = 4.0f;
            this.entity_type = EntityType.Beast;
        }
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            this.spells = new List<Spell>();
            
            this.s_hit_volume = 0.025f;
            this.s_attack_volume = 0.05f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");
            
            // Each direction reads one row of voidling_red: down is row 0, left row 1, right row 2
            // and up row 3, with three frames each.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling_red", 32, 0, 32, 0, 3, 4, new Vector2(16, 16),
               new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_left, 0.55f);
            // Reverse looping plays the frames back and forth. use_movement_multiplier is set on
            // all four walk animations alike.
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling_red", 32, 0, 32, 0, 3, 4, new Vector2(16, 16),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling_red", 32, 0, 32, 0, 3, 4, new Vector2(16, 16),
                new Point[] { new Point(0,0), new Point(1,0), new Point(2,0)});
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling_red", 32, 0, 32, 0, 3, 4, new Vector2(16, 16),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Down is the standard animation, which UpdateDirectionTextureFunction4D chooses among
            // the four registered directions.
            utm.SetStandardAnimation(texture_down);


            this.on_hit_sound_function = OnHitSoundFunction1;
            this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
            this.die_sound_function = DieSoundFunction1;
            this.collision_attack_sound_function = this.CollisionAttackSoundFunction1;
            this.collision_attack_funtion = this.CollisionAttackFunctionStandard;
            
            CreateStandardBody();
            // The melee handler goes on right after the body is created, because it needs the body
            // to exist.
            this.body.OnCollision += this.CollisionEventMelee;
        }
        
        public override void LoadBehaviors()
        {
            this.bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();
            // Adds the dash spell to the behavior manager with arguments 1f and 1.0f; the returned
            // index is kept in spell_0_Spell_BlazingDash.
            spell_0_Spell_BlazingDash = bm.AddSpell(new Spell_BlazingDash(this, false, -1), 1f, 1.0f);
            
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 10f;
            // The target is the closest hostile; the 10-degree zig is half of Enemy_Burrower's 20.
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            
        }

        public override void SeparationEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b)
        {

            // A bullet's id leaves recently_hit_by only when the other body's category is exactly
            // Cat3 or Cat11, so that bullet can then hit again.
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat3 ||
                b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat11)
            {
                this.recently_hit_by.Remove((b.Body.UserData as Bullet).unique_instance_id);
            }
        }
        public override void InitDropTable()
        {
            // The entries and weights are the same as Enemy_Burrower's. ClearDropTable runs first
            // so a second call does not duplicate them.
            this.ClearDropTable();
            this.drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData(1));
            this.drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData(0));
            this.drop_table.AddEntry(7.0f, DropTable.DropHealthpack);

            if (is_champion)
            {
                this.drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                this.drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData(0));
                this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2));
                this.drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
            }
        }
        
    }
}
