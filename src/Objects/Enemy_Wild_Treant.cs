/*
 * Defines the Wild Treant, an earthen melee enemy that chases its target. When it dies, it leaves
 * a destructible object at the spot where it fell. LoadContent reuses slime sounds, registers four
 * looping walk animations, and wires both collision and separation events to the body.
 * LoadBehaviors gives it a single Chase behavior and the tranquil twigs spell. Die hands the
 * treant's position and hit history over to the spawned object, and InitDropTable builds its loot
 * table.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Wild_Treant : Enemy
    {
        /// <summary>
        /// Indices returned by the behavior manager for the chase behavior and the twig spell.
        /// </summary>
        protected int
            behavior_Chase,
            spell_0_Spell_TranquilTwigs;
        System.TimeSpan last_trail_left = System.TimeSpan.Zero;
        /// <summary>
        /// Sets fixed stats only. Assets and the body are loaded in LoadContent.
        /// </summary>
        public Enemy_Wild_Treant(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Wild Treant";
            unique_object_id = 60;
            base_move_speed = 25f;
            base_hp = 22f;
            base_density = 10f;
            damage = 1f;
            body_size = 0.5f;
            xp = 4f;
            entity_type = Utilities.Enums.EntityType.Earthen;
        }

        /// <summary>
        /// Only one variant of each sound is registered, matching the single-variant sound hooks
        /// set below.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle(@"particles/xml/enemy_die");
            spells = new List<Spell>();
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            // Each direction uses three cells from one row of a sheet laid out 3 by 4. They loop
            // with LoopBahvior.Reverse, and the movement multiplier is on.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/wild_treant", 48, 0, 48, 0, 3, 4, new Vector2(24f, 24f), new[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/wild_treant", 48, 0, 48, 0, 3, 4, new Vector2(24f, 24f), new[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/wild_treant", 48, 0, 48, 0, 3, 4, new Vector2(24f, 24f), new[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/temp/wild_treant", 48, 0, 48, 0, 3, 4, new Vector2(24f, 24f), new[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            utm.SetStandardAnimation(texture_down);

            // Unlike the ranged enemies, this one has no hurt or cast sprite hooks. It does set a
            // collision attack and its sound, which is how its melee hits are handled.
            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            CreateStandardBody();
            // Both handlers are attached after CreateStandardBody, because the body has to exist
            // first.
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;
        }

        /// <summary>
        /// A single Chase behavior with a preferred distance of 3, which keeps the treant close to
        /// its target.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();
            spell_0_Spell_TranquilTwigs = bm.AddSpell(new Spells.Spell_TranquilTwigs(this, false, -1), 1f, 0f, -1, -1, 0f, 1f, null); // Spell

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].preferred_distance = 3;
            bm.behaviors[behavior_Chase].direction_check_cooldown = .1f;
        }

        /// <summary>
        /// Overridden with an empty body, so champions get no extra behaviors or spells.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
        }

        /// <summary>
        /// The remove_me guard lets the death logic and the spawn run only once, even if Die is
        /// called again. The position is read before base.Die, so the spawn point is taken from the
        /// body before base.Die runs.
        /// </summary>
        public override void Die()
        {
            if (!remove_me)
            {
                Vector2 treant_position = body.Position;
                base.Die();
                // Sets up the destructible in order: load content, place its body, finalize,
                // activate, and then register it with the screen's objects.
                Spells.Destructible_Wild_Treant dummy_die = new Spells.Destructible_Wild_Treant(screen_source, treant_position, -1);
                dummy_die.LoadContent();
                dummy_die.body.Position = treant_position;
                dummy_die.FinalizeSetup();
                dummy_die.Activate();
                // Copies recently_hit_by, so bullets already recorded against the treant are
                // recorded against the destructible as well.
                dummy_die.recently_hit_by.AddRange(recently_hit_by);
                screen_source.objects.Add(dummy_die);
            }
        }

        /// <summary>
        /// Clears the table, then adds entries with values 2, 3 and 7. Champions add four more, the
        /// same values the Hunter uses.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);
            if (is_champion)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
