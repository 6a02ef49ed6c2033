/*
 * Defines the third mind boss enemy. The constructor sets its stats and boss flags. LoadContent
 * registers its particles, sounds, twelve animations cut from one sprite sheet, the standard Enemy
 * hooks, its body and its light. LoadBehaviors builds a single Wander behavior and registers five
 * spells, of which only Phase Missiles and the confuse dummy start castable; SetPhase2 and
 * SetPhase3, called by the handler, widen that list. The dummy's callback, CastConfuse, warns
 * every enemy in the room, and ConfuseTarget applies a short confusion buff to each after a delay.
 */
#region using

using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

using EntityType = Runers.Utilities.Enums.EntityType;

using Vector2 = Microsoft.Xna.Framework.Vector2;
using uber_Misc = UberLibrary.uber_Misc;
using uber_Texture = UberLibrary.uber_Texture;

#endregion

namespace Runers.Objects
{
    class Enemy_MindBoss3: Enemy
    {
        #region variables

        //behaviors
        int behavior_Wander;

        //spells

        int spell_Phase_Missiles;
        /// <summary>
        /// Spell indices returned by bm.AddSpell in LoadBehaviors; the dummy spell is registered
        /// with CastConfuse as its callback.
        /// </summary>
        int spell_Dummy_Confuse;

        /// <summary>
        /// Registered from the start but only castable after SetPhase2 adds them to Wander.
        /// </summary>
        int spell_Torture;
        int spell_Cowards_Cast;

        /// <summary>
        /// Registered from the start, castable only after SetPhase3; its cooldown modifier is set
        /// to 0.8 in LoadBehaviors.
        /// </summary>
        int spell_Selenas_Illusion;

        //particle ids

        int particle_confuse_warning = -1;
        /// <summary>
        /// Both ids stay -1 until LoadContent registers the confuse effects.
        /// </summary>
        int particle_confuse_trigger = -1;

        #endregion

        public Enemy_MindBoss3(PhysicsGameScreen source, int unique_id_override): base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryMindBoss3Name;
            unique_object_id = 182;

            base_move_speed = 20f;
            // Matches the 1000 the handler passes to ApplyLifeScaling for the boss bar.
            base_hp = 1000f;
            base_density = 1f;
            body_size = 1f;

            xp = 5f;

            entity_type = EntityType.RunicMage;

            boss_handler_triggerer = true;
            is_boss = true;

            shadow_size = ShadowSize.s32;

            shadow_offset_pixels = new Vector2(0, 10);
        }

        public override void LoadContent()
        {
            // Base content loads first. The boss then replaces the die particle with the generic
            // enemy_die effect and sets its own hit, die and attack sounds from the beast set.
            base.LoadContent();

            particle_confuse_warning = screen_source.RegisterPEMParticle("particles/enemies/mindboss3/confuse_warning");
            particle_confuse_trigger = screen_source.RegisterPEMParticle("particles/enemies/mindboss3/confuse_trigger");

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            //audio

            s_hit_volume = 0.085f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;

            s_hit1 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_hit3");

            s_die1 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_die3");

            s_attack1 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/beast/beast_attack");
            
            // Every animation reads the same sheet with the same frame arguments and origin (16,
            // 30); only the frame Points differ. The movement sets use X 0 to 2 on Y 2 (left), 4
            // (up), 1 (down) and 3 (right), play at 0.35 and follow the movement multiplier.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The cast sets use Y 8 (up), 7 (right), 5 (down) and 6 (left). Unlike the movement
            // sets they get no SetSpeed call, so they keep the speed RegisterAnimation gives.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Hurt poses are single frames on Y 9, with X 1 (left), 3 (up), 0 (down) and 2
            // (right), each held with SetPause 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/mindboss3/mind_melter", 32, 0, 48, 0, 4, 11, new Vector2(16, 30), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_hurt_right, 10);

            utm.SetStandardAnimation(texture_down);

            // The four-direction facing and timed four-direction cast hooks match the four
            // movement and four cast sets registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction3;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The handler sets this body's position and type right after LoadContent returns, so
            // the body must exist by the end of this method.
            CreateStandardBody();

            // SetRange is given 50 to 55 with LightAutomationMode.Time.
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1.0f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);
            light.SetRange(50f, 55f, 1.0f, Krypton.Lights.LightAutomationMode.Time, false);
        }

        public override void LoadBehaviors()
        {
            // A new BehaviorManager is made on each call, so calling this again discards earlier
            // spells and indices.
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            // Each AddSpell returns the index used below to reach bm.spells; Torture differs from
            // the others only in its second argument (1.5f instead of 0f).
            spell_Phase_Missiles = bm.AddSpell(new Spell_Phase_Missiles(this, false, -1), 1f, 0f, -1f, -1f);

            // The dummy's cooldown is fixed at 8 at the end of this method.
            spell_Dummy_Confuse = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, CastConfuse);

            spell_Torture = bm.AddSpell(new Spell_Torture(this, false, -1), 1f, 1.5f, -1f, -1f);

            spell_Cowards_Cast = bm.AddSpell(new Spell_CowardsCast(this, false, -1), 1f, 0f, -1f, -1f);

            spell_Selenas_Illusion = bm.AddSpell(new Spell_SelenasIllusion(this, false, -1), 1f, 0f, -1f, -1f);

            // Wander's can_shoot_spells starts with just Phase Missiles and the confuse dummy; the
            // other three are added by the phase methods.
            bm.spells_defined_per_behavior = true;

            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Phase_Missiles);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Dummy_Confuse);
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 8f;
            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20f;

            // Phase Missiles lasts 5 with a doubled cooldown modifier, and Torture's bullets move
            // at 0.75.
            bm.spells[spell_Phase_Missiles].spell.duration = 5f;
            bm.spells[spell_Phase_Missiles].spell.base_cooldown_modifier = 2f;
            bm.spells[spell_Torture].spell.bullet_speed = 0.75f;

            bm.spells[spell_Selenas_Illusion].spell.base_cooldown_modifier = 0.8f;
            (bm.spells[spell_Dummy_Confuse].spell as Spell_Dummy).SetCooldown(8f);
        }

        public void SetPhase2()
        {
            // Clearing first means the list ends with exactly these four ids, however often this
            // runs.
            bm.behaviors[behavior_Wander].can_shoot_spells.Clear();
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Phase_Missiles);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Dummy_Confuse);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Torture);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Cowards_Cast);
        }

        public void SetPhase3()
        {
            // Same pattern as SetPhase2 plus Selenas Illusion, so all five registered spells
            // become castable.
            bm.behaviors[behavior_Wander].can_shoot_spells.Clear();
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Phase_Missiles);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Dummy_Confuse);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Torture);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Cowards_Cast);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Selenas_Illusion);
        }

        void CastConfuse()
        {
            // Every object the room returns for UpdatableType.Enemy is warned, with no filtering,
            // so the boss itself is targeted if it is in that list.
            Room current_room = screen_source.current_room;

            List<Updatable> all_enemies = current_room.GetAllObjects(UpdatableType.Enemy);

            foreach (Updatable u in all_enemies)
            {
                // The warning emitter runs for 2f, the same delay CallIn waits before
                // ConfuseTarget, so the warning covers the wait. Each target gets its own
                // scheduled call with itself as data.
                TimedEmitter.Emit(screen_source, particle_confuse_warning, 2f, u, 1f);
                Script.CallIn(screen_source, 2f, ConfuseTarget, u);
            }
        }

        void ConfuseTarget(Utilities.RunersTime time, object data)
        {
            // data is the Updatable that CastConfuse passed to CallIn.
            Updatable u = (Updatable)data;

            // Each target gets a new buff that confuses it for 1, with this boss as an enemy
            // source.
            Buff b = new Buff();
            b.buff_data = new BuffData();
            b.buff_data.status_effects = Buff.BuffStatus.Confused;
            b.buff_data.buff_duration = 1f;
            b.source = this;
            b.source_type = UpdatableType.Enemy;

            uber_Misc.ApplyBuffSimple(u, b);

            // The particle plays where the target is when the buff lands, which may differ from
            // where the warning began.
            screen_source.TriggerPEMParticle(particle_confuse_trigger, u.MyPositionInPixels);
        }
    }
}
