/*
 * Defines the skeleton enemy, which does not stay dead. Its Die override plays a collapse
 * animation, moves it to collision category Cat5 and records the death time; Update then starts a
 * reversed revive animation once revive_time has passed, and that animation's callback restores
 * full hp and normal collision. While it lies dead, a player touching it triggers ForceDie, which
 * calls the base Die instead of this override. LoadContent builds walk, cast, die, revive and dead
 * animations from one sheet, and LoadBehaviors gives it one chasing behavior plus a Bone Sword
 * spell.
 */
using System;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Krypton;
using Krypton.Lights;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Skeleton : Enemy
    {
        /// <summary>
        /// Handles for the death-cycle animations, -1 until LoadContent registers them.
        /// </summary>
        int anim_die = -1;
        int anim_revive = -1;
        int anim_dead = -1;

        /// <summary>
        /// Game time of the last Die call. TimeSpan.Zero means no revive is pending, and
        /// revive_time (5) is the delay handed to has_time_expired.
        /// </summary>
        TimeSpan die_time = TimeSpan.Zero;
        float revive_time = 5f;

        /// <summary>
        /// Index returned by bm.AddSpell, used to reach that spell entry after it is added.
        /// </summary>
        int spell_0_Bone_Sword;

        public Enemy_Skeleton(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibrarySkeletonName;
            unique_object_id = (int)Utilities.Enums.MasterEnemyList.Skeleton;

            shadow_size = ShadowSize.s16;
            // The shadow is placed 17 pixels below the position it is drawn from.
            shadow_offset_pixels = new Vector2(0f, 17f);


            base_move_speed = 28.0f;
            base_hp = 17.0f;
            base_density = 1.0f;

            body_size = 0.5f;

            xp = 5f;

            entity_type = EntityType.Undead;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // This particle is triggered inside this class's Die, so it plays on every collapse,
            // including ones that end in a revive.
            particle_die = screen_source.RegisterPEMParticle("particles/non_spell_xml/bone_die_small", ParticleDepth.UnderObjects);


            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_die");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_hit");
            s_hit_volume = 0.8f;

            // Rows 1 to 4 of the sheet hold three-frame walks (down 1, left 2, right 3, up 4).
            // Rows 5 to 8 hold the casting poses (down 5, left 6, right 7, up 8), and row 9 holds
            // the four-frame collapse.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Cast animations get no SetSpeed call. They are picked by the timed 4D cast delegate
            // assigned below.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // anim_revive lists the same row-9 frames in reverse, so a revive replays the collapse
            // backwards at speed 0.1 instead of 0.3. anim_dead is the final collapsed cell (3, 9)
            // alone and is shown between the two.
            anim_die = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                    new Point[] { new Point(0, 9), new Point(1, 9), new Point(2, 9), new Point(3, 9) });
            utm.SetSpeed(anim_die, 0.3f);
            anim_revive = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                    new Point[] { new Point(3, 9), new Point(2, 9), new Point(1, 9), new Point(0, 9) });
            utm.SetSpeed(anim_revive, 0.1f);
            anim_dead = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5,
                new Vector2(14f, 28f),
                    new Point[] { new Point(3, 9) });
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction1);
            // No hurt-texture delegate is set. Casting picks its textures through the timed 4D
            // cast function.
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4DTimed);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction1);

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.LightYellow, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// When a player touches the remains, the skeleton is finished off for good and false is
        /// returned, which under Farseer's OnCollision convention disables that contact. Every
        /// other contact goes to the base handler.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (dead && b.Body.UserData is Player)
            {
                ForceDie(b.Body.UserData as Player);
                return false;
            }

            return base.CollisionEvent(a, b, c);
        }

        /// <summary>
        /// Only the first call while alive has any effect, so repeated hits on the remains do not
        /// restart the collapse. Buffs are cleared and motion is reset before the death time is
        /// stamped for the revive timer in Update.
        /// </summary>
        public override void Die(Hittable killer = null)
        {
            if (!dead)
            {
                ClearBuffs();
                body.ResetDynamics();
                dead = true;
                die_time = screen_source.time.gameTime;
                // The direction delegate is set to null while dead, and ReviveEnd assigns it
                // again.
                update_direction_texture_function = null;
                // The category is Cat5 while dead and goes back to Category.All in ReviveEnd.
                // RecalculateStats is called after these changes here and again after they are
                // undone there.
                collision_category_override = Category.Cat5;
                RecalculateStats();
                // DeathEnd runs as this animation's callback and makes anim_dead the standard
                // animation, so the remains hold the last collapse frame.
                utm.InsertAnimation(anim_die, new uber_TextureManager.Current_Callback_Funtion(DeathEnd), 5);
                die_sound_function();
                screen_source.TriggerPEMParticle(particle_die, MyPositionInPixels);
            }
        }

        /// <summary>
        /// Skips this class's revive path and goes straight to the base Die. CollisionEvent calls
        /// it when a player touches the remains.
        /// </summary>
        public override void ForceDie(Hittable killer = null)
        {
            base.Die(killer);
        }

        private void DeathEnd()
        {
            utm.SetStandardAnimation(anim_dead);
        }

        /// <summary>
        /// Callback of anim_revive. It undoes the dead flag, collision category and direction
        /// delegate that Die changed, and refills current_hp to max_hp. Buffs cleared in Die are
        /// not restored.
        /// </summary>
        private void ReviveEnd()
        {
            dead = false;
            collision_category_override = Category.All;
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            current_hp = max_hp;
            RecalculateStats();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Resetting die_time to Zero on the same frame makes the revive start only once, even
            // though dead stays true until ReviveEnd runs. Example: Die at 12.0 with revive_time 5
            // inserts anim_revive on the first frame that has_time_expired reports, around 17.0.
            // Because dead is still true during the revive animation, a player touching the
            // skeleton then still triggers ForceDie.
            if (dead && die_time != TimeSpan.Zero && uber_Misc.has_time_expired(revive_time, die_time, time))
            {
                die_time = TimeSpan.Zero;
                utm.InsertAnimation(anim_revive, new uber_TextureManager.Current_Callback_Funtion(ReviveEnd), 5);
            }
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // The lone behavior lands at index 0 of the fresh manager; it targets the closest
            // hostile, moves relative to it and has predictive_movement on.
            bm.AddBehavior();

            spell_0_Bone_Sword = bm.AddSpell(new Spell_Bone_Sword(this, false, -1), 1f, 1f, -1f, 3f, 0f, 1f, null);

            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].predictive_movement = true;

            // bullet_size is set through the index that AddSpell returned, after the spell is
            // registered.
            bm.spells[spell_0_Bone_Sword].spell.bullet_size = 0.65f;
        }

        public override void InitDropTable()
        {
            // Clearing first rebuilds rather than appends. Normal entries use 5, 5 and 10, against
            // 2, 3 and 7 for the rat and hermit. Champions add two combiner entries, with
            // arguments 3 and 2, plus three more rune and healthpack entries.
            ClearDropTable();

            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10f, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(20f, DropTable.DropCombiner, 3);
                drop_table.AddEntry(30f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
