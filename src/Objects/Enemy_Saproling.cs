/*
 * A small Earthen enemy that chases the closest hostile in a randomized zigzag and can use one
 * spell. The constructor sets only stats and shadow values. LoadContent registers its particle,
 * sounds and four-facing walk and hurt animations from one sprite sheet, hands the shared Enemy
 * handler slots to the standard routines, builds the body, attaches the melee collision handler
 * and adds a light. LoadBehaviors then builds a BehaviorManager with a single chase behavior. The
 * body must exist before its OnCollision event is subscribed, so CreateStandardBody has to stay
 * ahead of that line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Krypton;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    internal class Enemy_Saproling : Enemy
    {
        #region Behaviors and Spells
        //behavior init
        int behavior_0_Chase;
        #endregion

        #region Direction
        Vector2 direction = Vector2.One;
        #endregion

        #region Initialization
        public Enemy_Saproling(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibrarySaprolingName;
            unique_object_id = 143;
            base_move_speed = 28;
            base_hp = 12;
            base_density = 1f;
            damage = 1f;
            body_size = 0.4f;
            entity_type = EntityType.Earthen;

            shadow_size = ShadowSize.s16;
            shadow_offset_pixels = new Vector2(0, 4);
        }

        #region Override Initialization Functions
        public override void LoadContent()
        {
            base.LoadContent();

            // Registered after base.LoadContent so the screen's particle registry hands back a
            // handle for this instance.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Starts empty; the one spell this enemy uses is given to bm.AddSpell in
            // LoadBehaviors, not added to this list.
            spells = new List<Spell>();

            s_hit_volume = 0.085f;
            s_die_volume = 0.09f;

            // Three hit clips and one die clip fill the slots used by the OnHitSoundFunction3 and
            // DieSoundFunction1 handlers assigned below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_die1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_attack");

            #region Textures
            // Each walk animation keeps a fixed second Point coordinate per facing (3 left, 1 up,
            // 0 down, 2 right) and steps the first coordinate through 0, 1, 2, 1, so the middle
            // frame plays between the two end frames.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_green", 32, 32, 4, 4, new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3), new Point(1, 3) });
            utm.SetSpeed(texture_left, 0.55f);
            // use_movement_multiplier is set on all four walk animations but on none of the hurt
            // frames.
            utm.animations[texture_left].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_green", 32, 32, 4, 4, new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(1, 1) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_green", 32, 32, 4, 4, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_green", 32, 32, 4, 4, new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(1, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);

            // Each hurt animation is a single frame with first coordinate 3 and the same second
            // coordinate as the walk animation for that facing, held with SetPause(10).
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_green", 32, 32, 4, 4, new Point[] { new Point(3, 3) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_green", 32, 32, 4, 4, new Point[] { new Point(3, 1) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_green", 32, 32, 4, 4, new Point[] { new Point(3, 0) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_green", 32, 32, 4, 4, new Point[] { new Point(3, 2) });
            utm.SetPause(texture_hurt_right, 10);

            // The down-facing walk is the animation shown before any direction update.
            utm.SetStandardAnimation(texture_down);
            #endregion

            // The 4D texture functions pick from the four walk and four hurt textures above, so
            // all eight must be registered before these handlers run.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            collision_attack_funtion = CollisionAttackFunctionStandard;

            // Must come before the next line, which subscribes to body.OnCollision and needs the
            // body this call creates.
            CreateStandardBody();

            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);

            // Adds a white light to the enemy using the screen's shared light texture.
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, Krypton.Lights.ShadowType.Illuminated, true, true);
        }

        public override void LoadBehaviors()
        {
            // A fresh manager, so calling this again drops any earlier behaviors and spells.
            bm = new BehaviorManager();

            behavior_0_Chase = bm.AddBehavior();

            // The index AddSpell returns is not kept, because nothing here refers to this spell
            // again.
            bm.AddSpell(new Spell_TranquilTwig_Single(this, false, -1), 1f, 0, -1, -1, 0, 1);

            // Retargets to the closest hostile and does not turn to face it.
            bm.behaviors[behavior_0_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Chase].look_at_target = false;
            bm.behaviors[behavior_0_Chase].zigs = true;
            // Rolled once per instance: a preference from -1 to 1 and an angle from
            // RandomIntBetween(24, 40), so saprolings spawned together zigzag differently.
            bm.behaviors[behavior_0_Chase].zig_preference = Globals.RandomFloatBetween(-1, 1);
            // Direction is re-evaluated on a 0.2 cooldown.
            bm.behaviors[behavior_0_Chase].direction_check_cooldown = 0.2f;
            bm.behaviors[behavior_0_Chase].zig_degrees = Globals.RandomIntBetween(24, 40);
        }
        #endregion
        #endregion
    }
}
