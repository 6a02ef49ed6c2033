/*
 * Boss enemy with two spell sets, chosen by the phase flag passed in. The constructor sets base
 * stats and calls LoadBehaviors, which builds the behavior manager from that flag. LoadContent
 * registers sounds, particle and animation, hooks the shared hit and collision functions, builds
 * the body and sets health. In phase three, Die first tries to place up to two burning brimstone
 * destructibles on free floor near the body, then runs the base death. SeparationEvent frees
 * bullet ids from recently_hit_by so those bullets can hit again.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Mini_Phoenix_Long : Enemy
    {
        /// <summary>
        /// Animation handle returned by utm.RegisterAnimation.
        /// </summary>
        private int texture;
        /// <summary>
        /// Particle handle that Die attaches, through a buff, to each spawned destructible.
        /// </summary>
        private int hellfire;
        private bool phaseThree;

        private int behavior_Chase;

        private int spell_1_Spell_WanderingFlames;
        private int spell_2_Spell_Weaken_Soul;
        private int spell_3_Spell_FlameDevil;

        private int spell_0_Spell_LiquidFire;
        /// <summary>
        /// Index of the brimstone spell in the behavior manager; only assigned in phase three,
        /// which is also the only case where Die reads it.
        /// </summary>
        private int spell_4_Spell_Phoenix_Matriarch_Brimstone;

        private Vector2 direction = Vector2.One;

        public Enemy_Mini_Phoenix_Long(PhysicsGameScreen source, int unique_id_override, bool phaseThreeInput)
            : base(source, unique_id_override)
        {
            name = "Mini Phoenix Long";
            unique_object_id = 70;
            
            base_move_speed = 45;
            base_hp = 75;
            base_density = 0.5f;
            damage = 1;

            body_size = 0.6f;

            // Has to be set before LoadBehaviors, because that method reads it to pick the spell
            // set.
            phaseThree = phaseThreeInput;

            LoadBehaviors();

            override_on_hit_max_hp = 30;

            is_boss = true;
            boss_handler_triggerer = true;
        }

        public override void LoadContent()
        {
            // Base content is loaded first; the lines below overwrite its sound, function and body
            // fields.
            base.LoadContent();

            //Sound Effects
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");

            //Particles
            hellfire = screen_source.RegisterPEMParticle("particles/xml/hellfire_enchantment_buff");

            //Textures
            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/fireboss2/phoenix_3",
                72, 72, 3, 1,
                new Point(0, 0),
                new Point(1, 0),
                new Point(2, 0));

            utm.SetSpeed(texture, 0.5f);
            // The animation has three frames in one row, all 72 pixels square, played at speed 0.5
            // with the Reverse loop setting.
            utm.animations[texture].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.SetStandardAnimation(0);

            //Function Assignments
            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_texture_function = OnHitTextureFunction1D;
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            //Body
            CreateStandardBody();

            //General Bullet Collision Handle
            body.OnCollision += CollisionEventMelee;
            // The body is created just above, so both handlers attach to the new body.
            body.OnSeparation += SeparationEvent;

            // Health is scaled from base_hp, and max_hp is copied from it so the boss starts at
            // full health before the stats are recalculated.
            current_hp = Enemy.ApplyLifeScaling(base_hp);
            max_hp = current_hp;
            RecalculateStats();
        }

        public override void LoadBehaviors()
        {
            // Each branch builds a new manager and the same chase settings. Phase three swaps
            // FlameDevil for LiquidFire and adds Brimstone, whose second AddSpell argument is 1
            // where the others pass 0.
            if (phaseThree == false)
            {
                bm = new BehaviorManager();
                behavior_Chase = bm.AddBehavior();

                spell_1_Spell_WanderingFlames = bm.AddSpell(new Spell_WanderingFlames(this, false, -1), 1, 0, -1, -1, 0, 1);
                spell_2_Spell_Weaken_Soul = bm.AddSpell(new Spell_Weaken_Soul(this, false, -1), 1, 0, -1, -1, 0, 1);
                spell_3_Spell_FlameDevil = bm.AddSpell(new Spell_FlameDevil(this, false, -1), 1, 0, -1, -1, 0, 1);

                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 20;
                // The enemy keeps a minimum distance of 15 and prefers 20, strafes while in that
                // band, and zigzags by 20 degrees, rechecking direction every 0.3.
                bm.behaviors[behavior_Chase].minimum_distance = 15;
                bm.behaviors[behavior_Chase].preferred_distance = 20;
                bm.behaviors[behavior_Chase].direction_check_cooldown = 0.3f;
            }
            else
            {
                bm = new BehaviorManager();
                behavior_Chase = bm.AddBehavior();

                spell_0_Spell_LiquidFire = bm.AddSpell(new Spell_LiquidFire(this, false, -1), 1, 0, -1, -1, 0, 1);
                spell_1_Spell_WanderingFlames = bm.AddSpell(new Spell_WanderingFlames(this, false, -1), 1, 0, -1, -1, 0, 1);
                spell_2_Spell_Weaken_Soul = bm.AddSpell(new Spell_Weaken_Soul(this, false, -1), 1, 0, -1, -1, 0, 1);
                spell_4_Spell_Phoenix_Matriarch_Brimstone = bm.AddSpell(new Spell_Phoenix_Matriarch_Brimstone(this, false, -1), 1, 1, -1, -1, 0, 1);

                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 20;
                bm.behaviors[behavior_Chase].minimum_distance = 15;
                bm.behaviors[behavior_Chase].preferred_distance = 20;
                bm.behaviors[behavior_Chase].direction_check_cooldown = 0.3f;
            }
        }

        public override void Die()
        {
            if (phaseThree == true)
            {
                // Declared outside the search loop so that the point found before the break is
                // still held when the destructible is built.
                Vector2 test_pos = Vector2.Zero;

                // Two separate searches, each able to spawn one destructible.
                for (int i = 0; i < 2; i++)
                {
                    bool found_good_point = false;

                    // Each try picks a random point around the body, and the allowed distance
                    // grows by 0.5 per try, from 4 up to below 50, for 92 tries. A point is kept
                    // only if it is inside the room, has no enemy or destructible within radius 3,
                    // and has no wall within radius 3.
                    for (float distance = 4; distance < 50; distance += 0.5f)
                    {
                        test_pos = uber_Misc.RandomPointInCircleNotInInnerCircle(body.Position, 2, distance);

                        if (screen_source.current_room.InsideRoomBounds(test_pos) == true)
                        {
                            if (screen_source.CollisionCircle(test_pos, 3, new UpdatableType[] { UpdatableType.Enemy, UpdatableType.Destructible }).Count == 0)
                            {
                                if (uber_Misc.CollisionCircleWalls(screen_source.current_room, test_pos, 3) == false)
                                {
                                    found_good_point = true;

                                    break;
                                }
                            }
                        }
                    }

                    // If all 92 tries fail, nothing spawns for this search.
                    if (found_good_point == true)
                    {
                        // The destructible is tied to this enemy's brimstone spell instance,
                        // fetched by its stored index.
                        Spell_Phoenix_Matriarch_Brimstone_Destructible spell_destructible = new Spell_Phoenix_Matriarch_Brimstone_Destructible(bm.GetSpellsAsList()[spell_4_Spell_Phoenix_Matriarch_Brimstone], test_pos, -1);

                        // The hellfire spell is owned by the player, and its source is set to the
                        // destructible.
                        Spell_HellfireEnchantmentVictim uber_hell_bullet = new Spell_HellfireEnchantmentVictim(RoomController.MyPlayer(), true, -1);
                        uber_hell_bullet.source = spell_destructible;

                        uber_hell_bullet.base_damage_modifier = 1.0f;
                        uber_hell_bullet.bullet_size = 0.3f;
                        spell_destructible.death_function = Hittable.DeathFunction.CastOnSelfPosition;

                        // A bare buff with empty data; it only carries the hellfire particle, with
                        // a very long duration so the effect stays on the destructible.
                        Buff my_buff = new Buff();
                        my_buff.buff_data = new BuffData();

                        my_buff.SetParticle(hellfire);
                        my_buff.buff_duration = 100000000;

                        // The buff is added before FinalizeSetup, and the death spell after it.
                        spell_destructible.buffs.Add(my_buff);

                        spell_destructible.FinalizeSetup();

                        spell_destructible.on_death_spells.Add(uber_hell_bullet);

                        screen_source.objects.Add(spell_destructible);
                    }
                }
            }

            // Base death runs last, after the body position has been used for the spawn search.
            base.Die();
        }

        public override void SeparationEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b)
        {
            // Only bodies in Cat3 or Cat11 are treated as bullets; their UserData is cast to
            // Bullet to read the id.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // Clearing the table leaves this enemy with no drops.
            ClearDropTable();
        }
    }
}
