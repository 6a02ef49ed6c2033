/*
 * Defines a short-lived ghost enemy that cannot be targeted, pushed or debuffed and has no
 * collision category. LoadContent builds four-direction walking, hurt and casting animations from
 * one sheet plus a pulsing light. LoadBehaviors gives it a single wander behavior aimed at the
 * closest hostile, plus the Spell_Adapt spell. FinalizeSetup delays the first cast, and once the
 * spell is cast SpellCasted blocks further shooting and schedules the ghost's death, so each ghost
 * casts once and then goes away.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects {
    class Enemy_AdaptingGhost : Enemy {
        /// <summary>
        /// Indices returned by bm when the behavior and spell are added; behavior_Wander is used to
        /// set the wander options.
        /// </summary>
        int behavior_Wander;
        int spell_Adapt;

        public Enemy_AdaptingGhost(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
            this.name = GameText.BeastiaryLibraryAdaptingGhostName;
            this.unique_object_id = 111;
            this.base_move_speed = 12f;
            this.base_hp = 100f;
            this.base_density = 1f;
            this.body_size = 0.5f;
            this.entity_type = EntityType.Undead;
            this.collision_category_override = Category.None;
            this.targetable = false;
            this.immune_to_forces = true;
            this.debuff_immune = true;
        }

        public override void LoadContent() {
            base.LoadContent();
            this.particle_die = this.screen_source.RegisterPEMParticle("particles/xml/enemy_die");  

            // All twelve animations come from the same sheet with the same frame layout and
            // origin, and only the frame cells differ. Walking rows hold three frames played with
            // the Reverse loop behavior at speed 0.55, tied to movement through
            // use_movement_multiplier.
            this.texture_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(0, 5),
                new Point(1, 5),
                new Point(2, 5)
            });
            this.utm.SetSpeed(this.texture_left, 0.55f);
            this.utm.animations[this.texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_left].use_movement_multiplier = true;

            this.texture_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(0, 7),
                new Point(1, 7),
                new Point(2, 7)
            });
            this.utm.SetSpeed(this.texture_up, 0.55f);
            this.utm.animations[this.texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_up].use_movement_multiplier = true;

            this.texture_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(0, 4),
                new Point(1, 4),
                new Point(2, 4)
            });
            this.utm.SetSpeed(this.texture_down, 0.55f);
            this.utm.animations[this.texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_down].use_movement_multiplier = true;

            this.texture_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(0, 6),
                new Point(1, 6),
                new Point(2, 6)
            });
            this.utm.SetSpeed(this.texture_right, 0.55f);
            this.utm.animations[this.texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.animations[this.texture_right].use_movement_multiplier = true;

            // Hurt poses are single frames held with a pause of 10; the cast poses below use 20.
            this.texture_hurt_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(1, 8)
            });
            this.utm.SetPause(this.texture_hurt_left, 10);

            this.texture_hurt_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(3, 8)
            });
            this.utm.SetPause(this.texture_hurt_up, 10);

            this.texture_hurt_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(0, 8)
            });
            this.utm.SetPause(this.texture_hurt_down, 10);

            this.texture_hurt_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(2, 8)
            });
            this.utm.SetPause(this.texture_hurt_right, 10);

            this.texture_cast_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(3, 9)
            });
            this.utm.SetPause(this.texture_cast_up, 20);

            this.texture_cast_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(2, 9)
            });
            this.utm.SetPause(this.texture_cast_right, 20);

            this.texture_cast_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(0, 9)
            });
            this.utm.SetPause(this.texture_cast_down, 20);

            this.texture_cast_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/mindboss3/adapt_ghost", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f), new[]{
                new Point(1, 9)
            });
            this.utm.SetPause(this.texture_cast_left, 20);


            // The down-facing walk is the default animation.
            this.utm.SetStandardAnimation(this.texture_down);

            // Hooks the shared four-direction handlers so that hits, casts and facing changes pick
            // from the animations registered above.
            this.on_hit_sound_function = OnHitSoundFunction3;
            this.on_hit_texture_function = OnHitTextureFunction4D;
            this.spell_cast_texture_function = SpellCastTextureFunction4D;
            this.update_direction_texture_function = UpdateDirectionTextureFunction4D;

            this.CreateStandardBody();
            this.LoadLight(this.screen_source, this.screen_source.mLightTexture, 30f, Color.LightYellow, 1f, 1f, ShadowType.Illuminated, true, true);
            // Pulse automation is set on the light after LoadLight, so LoadLight has to run first.
            this.light.SetRange(50f, 55f, 1f, LightAutomationMode.Pulse, false);
        }

        public override void FinalizeSetup() {
            base.FinalizeSetup();
            // Sets the internal spell cooldown to 2 from the current game time, which holds back
            // the first Adapt cast. bm must already exist here, so LoadBehaviors has to run before
            // FinalizeSetup.
            this.bm.SetInternalSpellCD(2f, this.screen_source.time.gameTime);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c) {
            // Reports false for every contact, so the ghost itself takes no action on anything it
            // touches.
            return false;
        }

        public override void LoadBehaviors() {
            this.bm = new BehaviorManager ();
            this.behavior_Wander = this.bm.AddBehavior ();
            // SpellCasted is passed as the cast callback; it is what ends the ghost after it
            // casts.
            this.spell_Adapt = this.bm.AddSpell(new Spells.Spell_Adapt(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f, new BehaviorSpellOptions.SpellCastCallback(this.SpellCasted));
            // The wander behavior faces and moves around the closest hostile, strafes once within
            // a preferred distance of 1 and zigzags by 20 degrees.
            this.bm.behaviors[this.behavior_Wander].look_at_target = true;
            this.bm.behaviors[this.behavior_Wander].new_target_closest_hostile = true;
            this.bm.behaviors[this.behavior_Wander].moves_regarding_target = true;
            this.bm.behaviors[this.behavior_Wander].strafe_if_in_preffered_distance = true;
            this.bm.behaviors[this.behavior_Wander].preferred_distance = 1f;
            this.bm.behaviors[this.behavior_Wander].zigs = true;
            this.bm.behaviors[this.behavior_Wander].zig_degrees = 20f;
        }

        void SpellCasted() {
            // Turning off can_shoot on the current behavior stops a second cast during the delay
            // before death.
            this.bm.GetCurrentBehavior().can_shoot = false;
            // After a delay of 1 the ghost dies with no killer passed; the delegate ignores its
            // time and data arguments.
            Script.CallIn(this.screen_source, 1f, delegate(RunersTime time, object data) {
                this.Die(null);
            }, null);
        }
	}
}
