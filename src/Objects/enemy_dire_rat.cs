/*
 * A melee rat enemy that chases the closest hostile with a 30-degree zigzag and can cast a sprint
 * spell while chasing. LoadContent loads its sounds and a sprite sheet with one row per facing,
 * split into walk animations and single-frame hurt poses, then builds the body with melee
 * collision. In LoadChampionBehaviors it adds a bite buff to its on-hit effects, and champions get
 * extra drop entries. A bullet's id is removed from its recently-hit set when that bullet
 * separates from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Dire_Rat : Enemy
    {
        Vector2 direction = Vector2.One;

        /// <summary>
        /// Indices returned by the BehaviorManager, assigned in LoadBehaviors.
        /// </summary>
        int behavior_Chase;

        int spell_0_Spell_Dash;

        public Enemy_Dire_Rat(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Dire Rat";
            unique_object_id = 40;

            base_move_speed = 25;
            base_hp = 12;
            base_density = 1.0f;
            damage = 1;
            body_size = .5f;
            xp = 3;

            entity_type = Runers.Utilities.Enums.EntityType.Beast;

        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();

            //sounds set
            s_hit_volume = 25.0f / 1000.0f;
            s_attack_volume = 50.0f / 1000.0f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Each frame is 32 by 32 on a 4 by 4 grid. Row 0 faces down, row 1 up, row 2 right and
            // row 3 left. Columns 0 to 2 are walk frames, and column 3 is the hurt pose.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4,
                new Point[] {
                new Point(0, 3),
                new Point(1, 3),
                new Point(2, 3),
                new Point(1, 3)
                });
            utm.SetSpeed(texture_left, 0.55f);
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4,
                new Point[] {
                new Point(0, 1),
                new Point(1, 1),
                new Point(2, 1),
                new Point(1, 1)
                });
            utm.SetSpeed(texture_up, 0.55f);
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4,
                new Point[] {
                new Point(0, 0),
                new Point(1, 0),
                new Point(2, 0),
                new Point(1, 0)
                });
            utm.SetSpeed(texture_down, 0.55f);
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4,
                new Point[] {
                new Point(0, 2),
                new Point(1, 2),
                new Point(2, 2),
                new Point(1, 2)
                });
            utm.SetSpeed(texture_right, 0.55f);
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4,
                new Point[] {
                new Point(3, 3)
                });
            // Each hurt pose is a single frame with a pause of 10, used by OnHitTextureFunction4D,
            // which is assigned below.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4,
                new Point[] {
                new Point(3, 1)
                });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4,
                new Point[] {
                new Point(3, 0)
                });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_dire", 32, 32, 4, 4,
                new Point[] {
                new Point(3, 2)
                });
            utm.SetPause(texture_hurt_right, 10);

            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The body has to exist before the melee handler can be attached to its OnCollision
            // event.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();

            // The sprint spell is created with setup false and this rat as owner. AddSpell returns
            // its index, which Chase stores in can_shoot_spells so the spell can be cast during
            // that behavior.
            spell_0_Spell_Dash = bm.AddSpell(new Objects.Spells.Spell_Sprint(this, false, -1), 1.0f, 2.0f, -1, -1, 0.0f, 1.0f);

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_Dash);
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 30.0f;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = .2f;
        }

        public override void LoadChampionBehaviors()
        {
            // Each hit then carries an Enemy_Dire_Rat_Bite_Buff with this rat as its source.
            applies_on_hit.Add(new Objects.Buffs.Enemy_Dire_Rat_Bite_Buff(this));
        }

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // Cat3 and Cat11 bodies are treated as bullets, and the cast assumes their UserData is
            // a Bullet. When a bullet separates, its id leaves recently_hit_by.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // Clearing first means a repeated call rebuilds the table instead of stacking entries
            // on the old ones.
            ClearDropTable();
            drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7.0f, DropTable.DropHealthpack);

            // Champion entries are added on top of the base three, not in place of them. A
            // champion ends with seven entries, including a second healthpack entry and two rune
            // entries with argument 0.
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
