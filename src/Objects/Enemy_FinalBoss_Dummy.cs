/*
 * Defines a boss enemy that never moves or shoots and takes damage only from
 * Spell_MasterSpell_Bullet hits. A single behavior makes it face its target. It uses a
 * four-direction walk set plus single-frame hurt frames, and it carries a small yellow light. When
 * it dies it calls DummyDestroy on its handler, if one is set, before the base death logic runs.
 * OnHit replaces the general hit handling with a version limited to that one bullet type, while
 * still applying bullet states, damage and crit scaling, statistics and on-hit buffs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_FinalBoss_Dummy : Enemy
    {
        /// <summary>
        /// Set from outside and null by default; while it is null, death skips the handler
        /// notification.
        /// </summary>
        public Enemy_FinalBoss_Handler handler = null;

        public Enemy_FinalBoss_Dummy(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryFinalBossName;

            unique_object_id = 1;

            base_move_speed = 20;
            base_hp = 2000;
            base_density = 1f;
            body_size = 0.6f;
            entity_type = Utilities.Enums.EntityType.RunicMage;

            is_boss = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/die3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack1/hit3");
            s_hit_volume = 0.8f;

            // Each walk direction takes three frames from one row of the boss sheet (down 4, left
            // 5, right 6, up 7). The frames loop in Reverse, and use_movement_multiplier ties the
            // playback speed to movement.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0, 128, 0, 5, 4, new Vector2(32, 80),
                new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.SetSpeed(texture_left, .55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0, 128, 0, 5, 4, new Vector2(32, 80),
                new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.SetSpeed(texture_up, .55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0, 128, 0, 5, 4, new Vector2(32, 80),
                new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_down, .55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0, 128, 0, 5, 4, new Vector2(32, 80),
                new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.SetSpeed(texture_right, .55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Each hurt frame is a single cell of row 8 (down 0, left 1, right 2, up 3), held with
            // a pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0, 128, 0, 5, 4, new Vector2(32, 80),
                new Point(1, 8));
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0, 128, 0, 5, 4, new Vector2(32, 80),
                new Point(3, 8));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0, 128, 0, 5, 4, new Vector2(32, 80),
                new Point(0, 8));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/finalboss/finalboss", 64, 0, 128, 0, 5, 4, new Vector2(32, 80),
                new Point(2, 8));
            utm.SetPause(texture_hurt_right, 10);

            utm.SetStandardAnimation(texture_down);
            // Scales every animation registered above to half size, so it must come after all of
            // them are created.
            utm.SetScaleAll(.5f);

            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1f, ShadowType.Illuminated, true, true);
            // Sets the range of the light that LoadLight has just created.
            light.SetRange(50f, 55f, 1f);
        }

        public override void Die(Hittable killer = null)
        {
            // The handler call and the base death both run only while remove_me is false.
            if (!remove_me)
            {
                // The handler is told before base.Die runs, so it is notified before the boss's
                // own death handling starts.
                if (handler != null)
                    handler.DummyDestroy();
                base.Die(killer);
            }
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            // A single behavior at index 0 with moving and shooting turned off, so the boss only
            // turns to face its target.
            bm.AddBehavior();
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].can_move = false;
            bm.behaviors[0].can_shoot = false;
        }

        public override bool OnHit(Updatable obj)
        {
            if (remove_me)
            {
                return false;
            }

            // A frozen boss only passes the object to OnHitBuffReaction and reports no hit.
            if (frozen)
            {
                float tempdmg = 0;
                OnHitBuffReaction(ref obj);

                return false;
            }

            // Hits are ignored unless the boss is in the Active state.
            if (active != Enums.ActiveState.Active)
                return false;

            bool hit = false;

            // Only Spell_MasterSpell_Bullet objects can hurt this boss. Any other object skips
            // this block and returns false.
            if (obj is Spell_MasterSpell_Bullet)
            {
                Bullet b = (Bullet)obj;

                // Each bullet instance counts once: its id is checked against recently_hit_by, and
                // a single-hit bullet that has already hit something is rejected too.
                if (recently_hit_by.Exists(x => x == b.unique_instance_id)) return false;

                if (!((Bullet)obj).bullet_data.can_hit_multiple_times)
                    if (((Bullet)obj).hit_something)
                        return false;

                // The id is recorded before bullet states are applied, so the same bullet is
                // refused on later contacts.
                recently_hit_by.Add(b.unique_instance_id);

                BulletStateRetcode bsr = ApplyBulletStates(this, ref obj);

                // Damage is applied unless ApplyBulletStates returned the DontHurtEnemy flag.
                if ((bsr & BulletStateRetcode.DontHurtEnemy) != BulletStateRetcode.DontHurtEnemy)
                {
                    if (b.damage > 0)
                    {
                        // Damage is scaled by the incoming damage multiplier, then by the crit
                        // multiplier on crits. For example, 10 damage with multipliers 1.2 and 2
                        // gives 24.
                        float dmgrecieved = b.damage * GetCurrentDamageInput();

                        if (b.spell_cast_data.is_crit)
                            dmgrecieved *= GetCurrentCritDamageInput();

                        OnHitBuffReaction(ref obj);

                        RemoveHealth(dmgrecieved, RemoveHealthType.Bullet);

                        if (b.spell_source.player_owner != null)
                            b.spell_source.player_owner.statistics.EnemyHit(unique_object_id, dmgrecieved, b.spell_source.unique_object_id, b.spell_cast_data.hit_something);

                        if (dmgrecieved > 0)
                            red_flash = 10;

                        EmitCombatText(dmgrecieved, b);

                        b.hit_something = true;
                        b.spell_cast_data.hit_something = true;

                        // At zero health or less, the boss runs PreDeath and Die, credits the
                        // bullet's player owner, and returns before the hit sound and texture
                        // handlers.
                        if (current_hp <= 0)
                        {
                            PreDeath(obj);
                            Die(b.spell_source.player_owner);
                            return true;
                        }

                        if (on_hit_sound_function != null)
                            on_hit_sound_function.Invoke(dmgrecieved);
                        if (on_hit_texture_function != null)
                            on_hit_texture_function.Invoke();
                        if (on_hit_unique_function != null)
                            on_hit_unique_function.Invoke();
                    }
                    else
                    {
                        // Zero or negative damage still goes through RemoveHealth, but with no
                        // flash, combat text, statistics, hit handlers or death check.
                        RemoveHealth(b.damage, RemoveHealthType.Bullet);
                    }
                }
                // On-hit buffs are applied whether or not damage was done, unless DontApplyBuffs
                // is set.
                if ((bsr & BulletStateRetcode.DontApplyBuffs) != BulletStateRetcode.DontApplyBuffs)
                    uber_Misc.ApplyBuffs(this, b, Enums.BuffSourceList.AppliesOnHit);

                hit = true;
            }

            return hit;
        }
    }
}
