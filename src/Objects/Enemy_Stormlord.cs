/*
 * A boss enemy that ignores all damage while either of the two tornadoes held by its handler is
 * alive. During that time it shows a shield particle and draws a gray lightning bolt to each
 * living tornado. LoadBehaviors builds a loop in which Wander and Random Point take turns casting
 * ranged spells. Two spell callbacks break into that loop: one charges up and then fires a
 * blowout, the other plays a wind-up and holds the boss still. Update and RemoveHealth share the
 * NadosAlive test, and Draw repeats the same per-tornado check.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Krypton.Lights;

using UberLibrary;

using Runers;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Framework;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;

using FarseerPhysics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects
{
    class Enemy_Stormlord : Enemy
    {
        /// <summary>
        /// Set from outside this class. While it is null, NadosAlive is false, so the boss takes
        /// damage normally, shows no shield, and Draw skips the lightning.
        /// </summary>
        public Enemy_AirBoss2_Handler handler;

        /// <summary>
        /// Behavior indices returned by bm.AddBehavior in LoadBehaviors. They mean nothing until
        /// that method has run.
        /// </summary>
        public int behavior_Wander;
        public int behavior_Random;
        public int behavior_Blowout;
        public int behavior_Recover;

        /// <summary>
        /// Spell indices returned by bm.AddSpell. They fill the behaviors' spell lists and reach
        /// the spell objects through bm.spells.
        /// </summary>
        public int spell_Flow;
        public int spell_Hail;
        public int spell_FreezingRain;
        public int spell_PinSplash;

        public int spell_DummyHugeVac;  // charges up behavior
        public int spell_HugeVac;       // blowout
        public int spell_FlickerStorm; // flickerstorm

        /// <summary>
        /// Handles returned by the particle and animation registries in LoadContent. They stay -1
        /// until then.
        /// </summary>
        int particle_shield = -1;
        int particle_pre_blowout = -1;
        int animation_pre_blowout = -1;
        int animation_pre_flickerstorm = -1;
        
        /// <summary>
        /// Sets stats only. The body, light, animations and sounds are created later, in
        /// LoadContent.
        /// </summary>
        public Enemy_Stormlord(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryAirBoss2Name;

            unique_object_id = 162;

            base_move_speed = 20f;
            base_hp = 320f;
            base_density = 1f;
            body_size = .7f;
            entity_type = EntityType.Boss;

            // Enemy_Stormnado sets the same two boss flags, so the boss and its tornadoes share
            // them.
            boss_handler_triggerer = true;

            is_boss = true;

            shadow_size = ShadowSize.s32;
            shadow_offset_pixels = new Vector2(0, 14);
        }

        /// <summary>
        /// Registers particles, sounds and animations, then hooks event helpers and builds the body
        /// and light. The animation handles must exist before SetStandardAnimation and the
        /// delegates below refer to them.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_shield = screen_source.RegisterPEMParticle("particles/enemies/airboss2/shield");
            particle_pre_blowout = screen_source.RegisterPEMParticle("particles/enemies/airboss2/blowout_charge");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die3");
            s_die_volume = .4f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit3");
            s_hit_volume = .4f;

            // Every animation is cut from the same sheet with identical layout arguments and
            // differs only in its Point list and timing. The four walk loops play their three
            // frames back and forth (Reverse) at 350/1000, with use_movement_multiplier set.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 350f / 1000f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 350f / 1000f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 350f / 1000f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 350f / 1000f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            ///////////////////////////////////

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8)});
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Each hurt pose is a single frame held with SetPause(…, 10).
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(1, 9)  });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(3, 9)  });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 9)  });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(2, 9)  });
            utm.SetPause(texture_hurt_right, 10);

            // blowout charge up
            animation_pre_blowout = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 0), new Point(1, 0), new Point(3, 0), new Point(2, 0) });
            utm.SetSpeed(animation_pre_blowout, 200f / 1000f);

            // flickerstorm (time it roughtlt the same as the blowout charge)
            animation_pre_flickerstorm = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss2/stormlord", 32, 0, 48, 0, 4, 10, new Vector2(16, 28), new Point[] { new Point(0, 0), new Point(1, 0), new Point(3, 0), new Point(2, 0) });
            utm.SetSpeed(animation_pre_flickerstorm, 200f / 1000f);

            ///////////////////////////////////

            utm.SetStandardAnimation(texture_down);
            utm.SetScaleAll(1.1f);

            // Routes hit sounds, hurt poses, cast poses, facing and death sounds to base-class
            // helpers.
            on_hit_sound_function = new OnHitSoundFunction(base.OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(base.OnHitTextureFunction4D);
            spell_cast_texture_function = new SpellCastTextureFunction(base.SpellCastTextureFunction4DTimed);
            update_direction_texture_function = new UpdateDirectionTextureFunction(base.UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(base.DieSoundFunction3);

            CreateStandardBody();
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1, 1, ShadowType.Illuminated, true, true);
            light.SetRange(50f, 55f, 1f);           
        }

        /// <summary>
        /// Creates a new BehaviorManager on each call, so any behaviors and spells added before are
        /// dropped.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            behavior_Random = bm.AddBehavior();
            behavior_Blowout = bm.AddBehavior();
            behavior_Recover = bm.AddBehavior();
            
            // All seven spells get the same numeric arguments. Only the callback differs, and only
            // the dummy vacuum and the flickerstorm have one.
            spell_Flow = bm.AddSpell(new Spell_AirBoss2_Flow(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            spell_Hail = bm.AddSpell(new Spell_AirBoss2_Hail(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            spell_FreezingRain = bm.AddSpell(new Spell_AirBoss2_FreezingRain(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            spell_PinSplash = bm.AddSpell(new Spell_AirBoss2_Pin_Splash(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            // Casting this Spell_Dummy runs StartHugeVac, which later fires spell_HugeVac itself
            // through Shoot. That is why spell_HugeVac does not need to be in any behavior's list.
            spell_DummyHugeVac = bm.AddSpell(new Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1, new BehaviorSpellOptions.SpellCastCallback(StartHugeVac));
            spell_HugeVac = bm.AddSpell(new Spell_AirBoss2_Blowout(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            spell_FlickerStorm = bm.AddSpell(new Spell_AirBoss2_Flickerstorm(this, false, -1), 1, 0, -1, -1, 0, 1, new BehaviorSpellOptions.SpellCastCallback(FlickerCast));

            // PinSplash, the dummy vacuum and the flickerstorm are placed in no behavior's list
            // here. They reach Wander and Random Point only through AddSpellToBehaviors.
            bm.spells_defined_per_behavior = true;
            
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Flow);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Hail);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_FreezingRain);

            bm.behaviors[behavior_Wander].look_at_target = true;

            // Wander targets the nearest hostile, strafes once it is at the preferred distance of
            // 13, and zigzags by 20 degrees. At ends_at_time 5 it hands over to Random Point.
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 13;

            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20;

            bm.behaviors[behavior_Wander].ends_at_time = 5;

            bm.behaviors[behavior_Wander].next_behavior = behavior_Random;

            ///////////////////////////////////////

            bm.behaviors[behavior_Random].title = "Random Point";
            bm.behaviors[behavior_Random].can_shoot_spells.Add(spell_Flow);
            bm.behaviors[behavior_Random].can_shoot_spells.Add(spell_Hail);
            bm.behaviors[behavior_Random].can_shoot_spells.Add(spell_FreezingRain);
            
            // Random Point ignores the target and walks to move_to_point. Within .5 of that point
            // it switches to Wander, which is also its next_behavior.
            bm.behaviors[behavior_Random].moves_regarding_target = false;
            bm.behaviors[behavior_Random].move_to_point_distance_to_trigger = .5f;
            bm.behaviors[behavior_Random].move_to_point_reached_next_behavior = behavior_Wander;
            // The arriving and departing callbacks raise and lower base_move_speed by the same 10.
            bm.behaviors[behavior_Random].arriving_callback = new BehaviorCallback(RandomPointArrived);
            bm.behaviors[behavior_Random].departing_callback = new BehaviorCallback(RandomPointDeparted);

            bm.behaviors[behavior_Random].next_behavior = behavior_Wander;

            ///////////////////////////////////////

            bm.behaviors[behavior_Blowout].title = "BLOWOUT";
            // The boss cannot cast, move or turn (look_speed 0) until ends_at_time 7, then returns
            // to Random Point. This behavior is entered only through StartHugeVac.
            bm.behaviors[behavior_Blowout].can_shoot = false;
            bm.behaviors[behavior_Blowout].can_move = false;
            bm.behaviors[behavior_Blowout].look_speed = 0f;

            bm.behaviors[behavior_Blowout].ends_at_time = 7;
            bm.behaviors[behavior_Blowout].next_behavior = behavior_Random;

            ///////////////////////////////////////

            bm.behaviors[behavior_Recover].title = "FLICKERSTORM";
            // The title says FLICKERSTORM. It is the same frozen state as Blowout, but with
            // ends_at_time 8, and only FlickerCast inserts it.
            bm.behaviors[behavior_Recover].can_shoot = false;
            bm.behaviors[behavior_Recover].can_move = false;
            bm.behaviors[behavior_Recover].look_speed = 0f;

            bm.behaviors[behavior_Recover].ends_at_time = 8;
            bm.behaviors[behavior_Recover].next_behavior = behavior_Random;

            //do last!
            (bm.spells[spell_DummyHugeVac].spell as Spell_Dummy).SetCooldown(17f);
        }

        /// <summary>
        /// Sets the next destination to a random point in the current room and adds 10 to
        /// base_move_speed. RandomPointDeparted takes the 10 back, so a boss starting at 20 moves
        /// at 30 between the two calls. Each call must be matched by the other, or the speed shifts
        /// by 10 per unmatched call.
        /// </summary>
        private void RandomPointArrived(Behavior b)
        {
            b.move_to_point = screen_source.current_room.RandomPointInRoom();

            base_move_speed += 10f;
        }

        private void RandomPointDeparted(Behavior b)
        {
            base_move_speed -= 10f;
        }

        /// <summary>
        /// Runs when the dummy vacuum spell is cast. It starts the charge particle and a charge
        /// animation of length 4 whose end calls EndHugeVac. It also inserts Blowout so the boss
        /// stands still while charging, since Blowout's ends_at_time is 7 against the animation's
        /// 4.
        /// </summary>
        private void StartHugeVac()
        {
            Runers.Utilities.TimedEmitter.Emit(screen_source, particle_pre_blowout,
                                                4,
                                                this, 1f);
            utm.InsertAnimationTimed(animation_pre_blowout, 4f, screen_source.time.gameTime, new uber_TextureManager.Current_Callback_Funtion(EndHugeVac), 6);
            bm.InsertBehavior(behavior_Blowout);
        }

        /// <summary>
        /// The charge animation's end callback. It fires the vacuum spell directly, outside any
        /// behavior's spell list.
        /// </summary>
        private void EndHugeVac()
        {
            bm.spells[spell_HugeVac].spell.Shoot();
        }

        /// <summary>
        /// The flickerstorm spell is what triggers this callback, so its wind-up animation needs no
        /// end callback. This method only adds the pose and the frozen Recover behavior.
        /// </summary>
        private void FlickerCast()
        {
            utm.InsertAnimationTimed(animation_pre_flickerstorm, 4f, screen_source.time.gameTime, null, 6);
            bm.InsertBehavior(behavior_Recover);
        }

        /// <summary>
        /// While a tornado lives, the shield particle is triggered again at the boss on every
        /// update. The body check skips this once the body is gone.
        /// </summary>
        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                if (NadosAlive())
                    screen_source.TriggerPEMParticle(particle_shield, MyPositionInPixels);
            }
        }

        /// <summary>
        /// Drops every hit while NadosAlive is true, so both tornadoes must be gone, or the handler
        /// unset, before the boss can be hurt.
        /// </summary>
        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
            if(!NadosAlive())
                base.RemoveHealth(amount, type);
        }

        /// <summary>
        /// True if either tornado exists and is not marked remove_me. It is false whenever the
        /// handler is null.
        /// </summary>
        bool NadosAlive()
        {
            if (handler == null)
                return false;
            
            if(handler.nado1 != null && !handler.nado1.remove_me)
                return true;
            
            if(handler.nado2 != null && !handler.nado2.remove_me)
                return true;

            return false;
        }

        /// <summary>
        /// Only the two moving behaviors get the spell. Blowout and Recover have can_shoot set to
        /// false anyway.
        /// </summary>
        public void AddSpellToBehaviors(int spell)
        {
            bm.behaviors[behavior_Random].can_shoot_spells.Add(spell);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell);
        }

        /// <summary>
        /// Opens its own SpriteBatch with the camera's transform so each bolt runs between the
        /// world positions of the boss and a living tornado. It then ends the batch it began.
        /// </summary>
        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (body != null && handler != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred,
                                                        BlendState.AlphaBlend,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        Resolution.getTransformationMatrix(screen_source.Camera.View));
                if (handler.nado1 != null && !handler.nado1.remove_me)
                    LightningDrawer.DrawLightningBatch(MyPositionInPixels, handler.nado1.MyPositionInPixels, 10, 5, screen_source, Color.Gray, false);
                if (handler.nado2 != null && !handler.nado2.remove_me)
                    LightningDrawer.DrawLightningBatch(MyPositionInPixels, handler.nado2.MyPositionInPixels, 10, 5, screen_source, Color.Gray, false);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
