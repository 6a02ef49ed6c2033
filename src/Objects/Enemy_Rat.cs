/*
 * Defines a melee beast enemy that casts nothing. The constructor sets its stats and a small white
 * light. LoadContent registers one hit, death and attack sound, four-frame walk and single-frame
 * hurt animations, and a body whose collisions also run the melee handler. Its one behavior
 * zigzags toward the closest hostile. SeparationEvent drops a bullet from recently_hit_by when
 * their contact ends, and InitDropTable sets its loot with champion extras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Factories;

using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;


namespace Runers.Objects
{
    class Enemy_Rat : Enemy
    {
        Vector2 direction = Vector2.One;

        public Enemy_Rat(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = "Rat";
            this.unique_object_id = 11;

            this.base_move_speed = 20.0f;
            this.base_hp = 6;
            this.base_density = 1;
            this.damage = 1;

            this.body_size = .4f;

            this.xp = 2;

            this.entity_type = Enums.EntityType.Beast;

            // The light range is 10, far smaller than the mage's 50, and this class does no
            // flicker in Update.
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // The spell list is left empty, and LoadBehaviors adds no spells, so the rat's only
            // attack is contact.
            spells = new List<Spell>();

            // These volumes are much lower than the mage's .8. s_attack_volume applies to the
            // attack sound played through CollisionAttackSoundFunction1.
            s_hit_volume = .025f;
            s_attack_volume = .05f;

            // Only the first slot of each sound set is filled, which matches the Function1
            // delegates assigned below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");


            /******** TEXTURES ********/

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { 
                new Point(0, 3), 
                new Point(1, 3), 
                new Point(2, 3), 
                new Point(1, 3) });
            // The walk frames run 0, 1, 2, 1, so the middle pose appears twice per pass. The loop
            // behavior is set through SetLoopBehavior here instead of on utm.animations directly.
            utm.SetSpeed(texture_left, .55f);
            utm.animations[texture_left].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);


            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { 
                new Point(0, 1), 
                new Point(1, 1), 
                new Point(2, 1),
                new Point(1, 1) });
            utm.SetSpeed(texture_up, .55f);
            utm.animations[texture_up].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { 
                new Point(0, 0), 
                new Point(1, 0), 
                new Point(2, 0),
                new Point(1, 0) });
            utm.SetSpeed(texture_down, .55f);
            utm.animations[texture_down].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { 
                new Point(0, 2), 
                new Point(1, 2), 
                new Point(2, 2),
                new Point(1, 2) });
            utm.SetSpeed(texture_right, .55f);
            utm.animations[texture_right].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);

            //Hurt textures

            int hurt_pause = 10;

            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { 
                new Point(3, 3)});
            // All four hurt frames share the one hurt_pause value, and each uses point x 3, which
            // the walk animations never use.
            utm.SetPause(texture_hurt_left, hurt_pause);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { 
                new Point(3, 1)});
            utm.SetPause(texture_hurt_up, hurt_pause);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { 
                new Point(3, 0)});
            utm.SetPause(texture_hurt_down, hurt_pause);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { 
                new Point(3, 2)});
            utm.SetPause(texture_hurt_right, hurt_pause);

            utm.SetStandardAnimation(texture_down);

            // No spell_cast_texture_function is assigned because the rat has no spells. The two
            // collision attack delegates are what the melee collision path calls.
            on_hit_sound_function = this.OnHitSoundFunction1;
            on_hit_texture_function = this.OnHitTextureFunction4D;
            update_direction_texture_function = this.UpdateDirectionTextureFunction4D;
            die_sound_function = this.DieSoundFunction1;
            collision_attack_sound_function = this.CollisionAttackSoundFunction1;
            collision_attack_funtion = this.CollisionAttackFunctionStandard;

            CreateStandardBody();
            // This must follow CreateStandardBody, which provides the body this handler subscribes
            // to. The melee handler is attached in addition to whatever the standard body already
            // wires up.
            body.OnCollision += new OnCollisionEventHandler(this.CollisionEventMelee);

        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // There is a single behavior at index 0 with no next_behavior. The rat zigzags up to
            // 20 degrees off its path toward the closest hostile without turning to face it.
            bm.AddBehavior();
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 20f;
        }

        /// <summary>
        /// Bodies in Cat3 or Cat11 are treated as bullets. When one separates from the rat, its
        /// instance id leaves recently_hit_by, so the same bullet can hurt the rat again on a later
        /// contact.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // The table is cleared first so that rebuilding it replaces entries instead of
            // appending them.
            this.ClearDropTable();

            drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7.0f, DropTable.DropHealthpack);

            // Champions add four entries. The 50 chance value for DropCombiner 2 is the largest in
            // the table.
            if (is_champion)
            {
                drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
            }
        }
    }
}
