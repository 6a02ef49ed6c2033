/*
 * A boss-flagged fire enemy whose stats are set in the constructor, whose animation, sounds, hit
 * callbacks and physics body are built in LoadContent, and whose spell loadout LoadBehaviors picks
 * from the phaseThree flag. Both loadouts share one Chase behavior and FlameDevil; the second
 * spell is Cataclysm normally and Brimstone in phase three. When a phase-three instance dies, it
 * first tries to place two burning Brimstone destructibles in clear spots near its body, and then
 * runs the base death. Bullets are dropped from recently_hit_by when they separate, so they can
 * register a new hit. The drop table is emptied.
 */
using System.Collections.Generic;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Mini_Phoenix_Short : Enemy
    {
        Vector2 direction = Vector2.One;

        int texture;
        int hellfire;
        /// <summary>
        /// Read by LoadBehaviors to choose the spell set and by Die to decide whether destructibles
        /// are spawned.
        /// </summary>
        bool phaseThree;

        /// <summary>
        /// Indices returned by the BehaviorManager, used later to look the behavior or spell back
        /// up; spell_1 is assigned only outside phase three and spell_2 only inside it.
        /// </summary>
        int behavior_Chase;
        int spell_0_Spell_FlameDevil;
        int spell_1_Spell_Cataclysm;
        int spell_2_Spell_Phoenix_Matriarch_Brimstone;

        public Enemy_Mini_Phoenix_Short(PhysicsGameScreen source, int unique_id_override, bool phaseThreeInput)
            : base(source, unique_id_override)
        {
            name = "Mini Phoenix Short";
            unique_object_id = 68;
            base_move_speed = 45;
            base_hp = 75;
            base_density = .5f;
            damage = 1;
            body_size = .6f;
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
            // A 72x72 frame sheet read as three frames along the first row, (0,0), (1,0) and
            // (2,0).
            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/fireboss2/phoenix_1", 72, 72, 3, 1, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture, .5f);
            utm.animations[texture].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.SetStandardAnimation(0);

            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction1);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction1D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction1D);
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandard);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);

            // The body has to exist before the collision and separation handlers are attached to
            // it on the next two lines.
            this.CreateStandardBody();
            this.body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            this.body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);
            // Max HP is copied from the scaled value so the enemy starts at full health.
            current_hp = ApplyLifeScaling(base_hp);
            max_hp = current_hp;
            RecalculateStats();
        }

        public override void LoadBehaviors()
        {
            // Each branch builds a new BehaviorManager, so any earlier loadout is replaced rather
            // than added to.
            if (!phaseThree)
            {
                bm = new BehaviorManager();

                behavior_Chase = bm.AddBehavior();

                spell_0_Spell_FlameDevil = bm.AddSpell(new Spells.Spell_FlameDevil(this, false, -1), 1.0f, 1.0f, -1.0f, -1.0f);
                // Differs from the FlameDevil entry only in its second timing argument, 2.4
                // against 1.0.
                spell_1_Spell_Cataclysm = bm.AddSpell(new Spells.Spell_Cataclysm(this, false, -1), 1.0f, 2.4f, -1.0f, -1);

                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 20;
                bm.behaviors[behavior_Chase].preferred_distance = 4;
                bm.behaviors[behavior_Chase].look_at_target = false;
                bm.behaviors[behavior_Chase].direction_check_cooldown = .3f;
            }
            else
            {
                bm = new BehaviorManager();
                
                behavior_Chase = bm.AddBehavior();
                spell_0_Spell_FlameDevil = bm.AddSpell(new Spells.Spell_FlameDevil(this, false, -1), 1.0f, 1.0f, -1.0f, -1.0f);
                spell_2_Spell_Phoenix_Matriarch_Brimstone = bm.AddSpell(new Spells.Spell_Phoenix_Matriarch_Brimstone(this, false, -1), 1.0f, 1.0f, -1.0f, -1);

                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 20;
                bm.behaviors[behavior_Chase].preferred_distance = 4;
                bm.behaviors[behavior_Chase].look_at_target = false;
                bm.behaviors[behavior_Chase].direction_check_cooldown = .3f;
            }
        }

        public override void Die()
        {
            // Only phase three spawns destructibles; every case falls through to base.Die at the
            // end.
            if (phaseThree)
            {
                Vector2 desired_position = Vector2.Zero;
                // Two independent placement attempts, so between zero and two destructibles
                // appear.
                for (int i = 0; i < 2; i++)
                {
                    bool success = false;
                    // Up to 92 tries (offset 4, 4.5, … 49.5), each taking a random point from
                    // RandomPointInCircleNotInInnerCircle around the body with the growing offset,
                    // so later tries search further out.
                    for (float inner_offset = 4; inner_offset < 50; inner_offset += .5f)
                    {
                        desired_position = uber_Misc.RandomPointInCircleNotInInnerCircle(body.Position, 2, inner_offset);
                        // A point is accepted only if it is inside the room, has no player or
                        // destructible within radius 3, and has no wall overlap within radius 3;
                        // if no try passes, this attempt spawns nothing.
                        if (screen_source.current_room.InsideRoomBounds(desired_position) &&
                        uber_Misc.CollisionCircle(screen_source, desired_position, 3, UpdatableType.Player, UpdatableType.Destructible).Count == 0 && //Check for bounds, players and destructibles
                        !uber_Misc.CollisionCircleWalls(screen_source.current_room, desired_position, 3))
                        {
                            success = true;
                            break;
                        }
                    }
                    if (success)
                    {
                        // The cast is valid because phase three registered Brimstone at spell_2's
                        // index in LoadBehaviors.
                        Spells.Spell_Phoenix_Matriarch_Brimstone_Destructible d = new Spells.Spell_Phoenix_Matriarch_Brimstone_Destructible((Spells.Spell_Phoenix_Matriarch_Brimstone)bm.GetSpellsAsList()[spell_2_Spell_Phoenix_Matriarch_Brimstone], desired_position, -1);
                        // The victim spell belongs to the player and uses the destructible as its
                        // source; it is added to d's on-death spells below and cast at d's
                        // position when d dies.
                        Spells.Spell_HellfireEnchantmentVictim r = new Spells.Spell_HellfireEnchantmentVictim(RoomController.MyPlayer(), true, -1);
                        r.source = d;
                        r.base_damage_modifier = 1;
                        r.bullet_size = 0.3f;
                        d.death_function = Hittable.DeathFunction.CastOnSelfPosition;

                        Buff h = new Buff();
                        h.buff_data = new BuffData();
                        h.SetParticle(hellfire);
                        // The very large duration keeps the hellfire particle on the destructible.
                        h.buff_duration = 100000000.0f;
                        d.buffs.Add(h);
                        // The buff is added before FinalizeSetup and the death spell after it.
                        d.FinalizeSetup();
                        d.on_death_spells.Add(r);
                        screen_source.objects.Add(d);
                    }
                }
            }
            base.Die();
        }

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // Cat3 and Cat11 bodies are treated as bullets here; the cast assumes their UserData
            // is a Bullet.
            if(b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                // Removing the id lets the same bullet register a new hit when it touches again.
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // Clearing with nothing added means this enemy drops nothing.
            ClearDropTable();
        }
    }
}
