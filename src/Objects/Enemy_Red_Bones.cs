/*
 * Defines a ranged skeleton enemy that collapses instead of being removed when killed. It revives
 * at full health five seconds later unless a player touches its remains. Die records the time and
 * plays a death animation, Update watches the clock and queues the revive animation, and ReviveEnd
 * restores the live state when that animation ends. These steps toggle shared state: the dead
 * flag, die_time, the collision category and the direction-texture delegate. ForceDie is the only
 * path in this class to the base class's real death.
 */
using System;
using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

using Runers.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    class Enemy_Red_Bones : Enemy
    {
        int spell_0_Flaming_Bone;

        /// <summary>
        /// Animation handles stay -1 until LoadContent registers them.
        /// </summary>
        int anim_die = -1;
        int anim_revive = -1;
        int anim_dead = -1;

        /// <summary>
        /// Game time of the latest collapse; TimeSpan.Zero means no revive is pending.
        /// </summary>
        System.TimeSpan die_time = TimeSpan.Zero;
        /// <summary>
        /// For example, a collapse at 30 s of game time queues the revive at 35 s.
        /// </summary>
        float revive_time = 5;    //in seconds

        /// <summary>
        /// Sets only base stats; assets and the body are created in LoadContent.
        /// </summary>
        public Enemy_Red_Bones(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryRedBonesName;
            unique_object_id = 62;

            base_move_speed = 28;
            base_hp = 22;
            base_density = 1;
            body_size = .5f;
            xp = 6;
            entity_type = EntityType.Undead;

            shadow_size = ShadowSize.s16;
            shadow_offset_pixels = new Vector2(0, 17);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // The death particle is drawn under objects, and Die reuses it at each collapse.
            particle_die = screen_source.RegisterPEMParticle("particles/non_spell_xml/bone_die_small", ParticleDepth.UnderObjects);

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_die");
            s_die_volume = .8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_hit");
            s_hit_volume = .8f;

            // Walk and cast animations differ only in which frame points they take from the same
            // sheet; the walk ones play at 0.55 speed.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 1f * .55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 1f * .55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 1f * .55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 1f * .55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                 new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
              new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
              new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
              new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Die, revive and dead share the same four frame points. Revive lists the die frames
            // in reverse order and plays more slowly, and dead holds only the last of them.
            anim_die = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
              new Point[] { new Point(0, 9), new Point(1, 9), new Point(2, 9), new Point(3, 9) });
            utm.SetSpeed(anim_die, .3f);

            anim_revive = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
              new Point[] { new Point(3, 9), new Point(2, 9), new Point(1, 9), new Point(0, 9) });
            utm.SetSpeed(anim_revive, .1f);

            anim_dead = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/redbones", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
             new Point[] { new Point(3, 9) });

            utm.SetStandardAnimation(texture_down);

            // No collision attack delegate is assigned in this class, only hit, cast, facing and
            // death hooks.
            on_hit_sound_function = OnHitSoundFunction1;

            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1);
        }

        /// <summary>
        /// A player touching the collapsed skeleton finishes it for good through ForceDie, and the
        /// method answers false without calling the base handler. While the skeleton is alive,
        /// collisions go to the base handler as usual.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (dead && b.Body.UserData is Player)
            {
                ForceDie(null);
                return false;
            }
            return base.CollisionEvent(a, b, c);
        }

        public override void Die(Hittable killer = null)
        {
            // The guard makes further hits on a collapsed skeleton do nothing, so die_time is not
            // reset and the revive countdown keeps running.
            if (!dead)
            {
                // Clearing buffs and motion keeps the corpse from drifting or carrying effects
                // into the revive.
                ClearBuffs();
                body.ResetDynamics();
                dead = true;
                die_time = screen_source.time.gameTime;

                // Removing the facing delegate stops direction updates from replacing the death
                // animation; ReviveEnd puts it back.
                update_direction_texture_function = null;
                collision_category_override = Category.Cat5;   //cant have skelies blocking

                RecalculateStats();
                // DeathEnd runs when the die animation finishes and makes the held dead frame the
                // standing animation. base.Die is not called, so the object stays in the world.
                utm.InsertAnimation(anim_die, DeathEnd, 5);
                die_sound_function();

                screen_source.TriggerPEMParticle(particle_die, MyPositionInPixels);
            }
        }

        public override void ForceDie(Hittable killer = null)
        {
            // Skips this class's collapse logic and goes straight to the base death, so no revive
            // follows.
            base.Die(killer);
        }

        void DeathEnd()
        {
            utm.SetStandardAnimation(anim_dead);
        }

        /// <summary>
        /// Runs when the revive animation ends. It undoes each change Die made and refills
        /// current_hp to max_hp before recalculating stats.
        /// </summary>
        void ReviveEnd()
        {
            dead = false;
            collision_category_override = Category.All;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            current_hp = max_hp;
            RecalculateStats();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Resetting die_time to Zero before the insert queues the revive only once per
            // collapse, even though dead stays true until ReviveEnd runs.
            if (dead && die_time != TimeSpan.Zero && uber_Misc.has_time_expired(revive_time, die_time, time))
            {
                die_time = TimeSpan.Zero;
                utm.InsertAnimation(anim_revive, ReviveEnd, 5);
            }
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            // The behavior index is not stored, so the lines below rely on it being index 0 of the
            // new manager.
            bm.AddBehavior();
            spell_0_Flaming_Bone = bm.AddSpell(new Spells.Spell_FlamingBoneToss(this, false, -1), 1, 0, -1, -1, 0, 1);
            // The behavior targets the closest hostile and moves with respect to it, keeping a
            // preferred distance of 12.
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].preferred_distance = 12;
        }

        public override void InitDropTable()
        {
            // Cleared first, so repeated calls rebuild the table rather than add to it. Champions
            // keep the base entries and gain five more, two of them combiners.
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));

            drop_table.AddEntry(10, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(20, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30, DropTable.DropCombiner, 2);

                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
