/*
 * Defines a boss-flagged flying enemy with two spell loadouts, chosen by a flag passed to the
 * constructor. The constructor stores that flag before calling LoadBehaviors, so the matching
 * loadout is built. LoadContent then loads sounds, a hellfire particle and a three-frame
 * animation, creates the body and hooks the collision and separation handlers. With the
 * phase-three loadout, Die first tries to place hellfire-coated brimstone objects on free spots in
 * the room, then runs the base death. The drop table is left cleared.
 */
using System.Collections.Generic;
using Runers.ScreenSystem;
using FarseerPhysics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Mini_Phoenix_Mid : Enemy
    {
        #region Fields

        int texture;
        /// <summary>
        /// Particle index registered in LoadContent and attached to the brimstone buff in Die, so
        /// Die relies on LoadContent having run first.
        /// </summary>
        int hellfire;

        Vector2 direction = Vector2.One;

        /// <summary>
        /// Chooses the loadout in LoadBehaviors and enables brimstone spawning in Die. It is set
        /// once, from the constructor.
        /// </summary>
        bool phaseThree = false;

        #endregion

        #region Behaviors

        int behavior_Chase;
        int spell_0_Spell_Mini_Phoenix_Mid_Fractals;
        int spell_1_Spell_Variant_Burn;
        int spell_2_Spell_CombustionZone;

        /// <summary>
        /// Spell indices are assigned only by the loadout branch that adds them, so spell_4 is
        /// meaningful only when phaseThree is true, which is also the only case in which Die reads
        /// it.
        /// </summary>
        int spell_3_Spell_FlameDevil;
        int spell_4_Spell_Phoenix_Matriarch_Brimstone;

        #endregion

        #region Inherited Methods

        public Enemy_Mini_Phoenix_Mid(PhysicsGameScreen source, int unique_id_override, bool phaseThreeInput)
            : base(source, unique_id_override)
        {
            name = "Mini Phoenix Mid";
            unique_object_id = 69;

            base_move_speed = 45;
            base_hp = 75;
            base_density = 0.5f;
            damage = 1f;
            body_size = 0.6f;

            // Must be set before LoadBehaviors below, which branches on it.
            phaseThree = phaseThreeInput;

            LoadBehaviors();

            override_on_hit_max_hp = 30;

            is_boss = true;
            boss_handler_triggerer = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");

            hellfire = screen_source.RegisterPEMParticle("particles/xml/hellfire_enchantment_buff");

            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/fireboss2/phoenix_2",
                72, 72, 3, 1, new Point[3] { new Point(0, 0), new Point(1, 0), new Point(2, 0)});
            utm.SetSpeed(texture, 0.5f);
            utm.animations[texture].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.SetStandardAnimation(0);

            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction1);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction1D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction1D);
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandard);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);
            
            // The body must exist before the collision and separation handlers are attached to it.
            CreateStandardBody();

            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            // Life scaling is applied to base_hp once, and max_hp copies the result so the enemy
            // starts at full health.
            current_hp = Enemy.ApplyLifeScaling(base_hp);
            max_hp = current_hp;

            RecalculateStats();
        }

        /// <summary>
        /// Each branch builds a fresh manager with the same chase settings: 20-degree zigzags,
        /// strafing enabled, minimum distance 9, preferred distance 13, direction re-check every
        /// 0.3. The branches differ only in their three spells. Combustion zone is in both;
        /// fractals and burn are added only without phaseThree; flame devil and brimstone are added
        /// only with it.
        /// </summary>
        public override void LoadBehaviors()
        {
            if (phaseThree == false)
            {
                bm = new BehaviorManager();
                behavior_Chase = bm.AddBehavior();

                spell_0_Spell_Mini_Phoenix_Mid_Fractals = bm.AddSpell(
                    new Spells.Spell_Mini_Phoenix_Mid_Fractals(this, false, -1));
                spell_1_Spell_Variant_Burn = bm.AddSpell(
                    new Spells.Spell_Variant_Burn(this, false, -1));
                spell_2_Spell_CombustionZone = bm.AddSpell(
                    new Spells.Spell_CombustionZone(this, false, -1));

                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 20;
                bm.behaviors[behavior_Chase].minimum_distance = 9;
                bm.behaviors[behavior_Chase].preferred_distance = 13;
                bm.behaviors[behavior_Chase].direction_check_cooldown = 0.3f;
            }
            else
            {
                bm = new BehaviorManager();
                behavior_Chase = bm.AddBehavior();

                spell_2_Spell_CombustionZone = bm.AddSpell(
                    new Spells.Spell_CombustionZone(this, false, -1));
                spell_3_Spell_FlameDevil = bm.AddSpell(
                    new Spells.Spell_FlameDevil(this, false, -1));
                spell_4_Spell_Phoenix_Matriarch_Brimstone = bm.AddSpell(
                    new Spells.Spell_Phoenix_Matriarch_Brimstone(this, false, -1));

                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 20;
                bm.behaviors[behavior_Chase].minimum_distance = 9;
                bm.behaviors[behavior_Chase].preferred_distance = 13;
                bm.behaviors[behavior_Chase].direction_check_cooldown = 0.3f;
            }
        }

        /// <summary>
        /// With phaseThree set, this runs two placement attempts, and each successful attempt
        /// spawns its own brimstone, so zero to two are created. base.Die runs only afterwards,
        /// since placement reads body.Position.
        /// </summary>
        public override void Die()
        {
            #region Matriarch Phoenix

            if (phaseThree == true)
            {
                Vector2 target = Vector2.Zero;

                // Try twice
                for (int attempts = 0; attempts < 2; attempts++)
                {
                    bool success = false;

                    // 4 to 50 units away
                    for (float distance = 4; distance < 50; distance += 0.5f)
                    {
                        // Samples a random point around the body. The distance argument grows by
                        // 0.5 each pass, giving 92 tries per attempt (4, 4.5, … 49.5).
                        target = uber_Misc.RandomPointInCircleNotInInnerCircle(body.Position, 2, distance);

                        // Check if inside the room
                        if (screen_source.current_room.InsideRoomBounds(target))
                        {
                            // Check for object collisions!
                            if (uber_Misc.CollisionCircle(screen_source, target, 3, UpdatableType.Player, UpdatableType.Destructible).Count == 0
                                && uber_Misc.CollisionCircleWalls(screen_source.current_room, target, 3) == false)
                            {
                                // A spot is accepted only if it lies inside the room bounds, no
                                // player or destructible overlaps a radius-3 circle there, and no
                                // wall does.
                                success = true;
                                break;
                            }
                        }
                    }

                    // If all 92 tries fail, this attempt spawns nothing, and the last rejected
                    // target is simply discarded.
                    if (success == true)
                    {
                        // Spawn the brimstone
                        var obj_brimstone = new Spells.Spell_Phoenix_Matriarch_Brimstone_Destructible((bm.GetSpellsAsList()[spell_4_Spell_Phoenix_Matriarch_Brimstone]),
                            target, -1);

                        // A hellfire spell built for the local player whose source is reassigned
                        // to the brimstone. It is queued on the brimstone's on_death_spells list,
                        // and the brimstone's death_function is CastOnSelfPosition.
                        var makeshift_victim = new Spells.Spell_HellfireEnchantmentVictim(RoomController.MyPlayer(), true, -1);
                        makeshift_victim.source = obj_brimstone;
                        makeshift_victim.base_damage_modifier = 1;
                        makeshift_victim.bullet_size = 0.3f;

                        obj_brimstone.death_function = DeathFunction.CastOnSelfPosition;
                        
                        // Create the buffs so it is HELLFIRE COVERED
                        var obj_buff = new Buff();

                        obj_buff.buff_data = new BuffData();
                        obj_buff.SetParticle(hellfire);
                        // An empty BuffData with a duration of 1e8 keeps the hellfire particle on
                        // the brimstone rather than letting it lapse during a fight.
                        obj_buff.buff_duration = 1e+8f;

                        obj_brimstone.buffs.Add(obj_buff);
                        obj_brimstone.FinalizeSetup();

                        obj_brimstone.on_death_spells.Add(makeshift_victim);

                        screen_source.objects.Add(obj_brimstone);
                    }
                }
            }

            #endregion

            base.Die();
        }

        /// <summary>
        /// Handles a fixture that stops touching this body. For bodies in Cat3 or Cat11 (bullets
        /// elsewhere create their bodies as Cat3), UserData is cast to Bullet and that bullet's id
        /// is removed from recently_hit_by. UserData in those categories must therefore be a
        /// Bullet, or the cast throws.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 ||
                b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        /// <summary>
        /// Leaves the drop table cleared. DropTable.DropItem returns -1 and drops nothing for a
        /// null table, or for an empty one (total weight 0 adds a 100-weight null entry that is
        /// then chosen).
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
        }

        #endregion
    }
}
