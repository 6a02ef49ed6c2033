/*
 * Boss ghost that is never targetable and moves under a Follow behavior that keeps a preferred
 * distance of 15. Follow can cast Harting's Radiance and a dummy spell. The dummy spell's callback
 * starts a lightsword dash: it freezes Follow and plays a one-shot spin animation. When the spin
 * ends, Follow is restored and the LightSword spell is forced. A separate Pickup behavior raises
 * its speed and, on reaching its move target, notifies the fallen paladins boss handler and kills
 * the ghost. Incoming damage and contacts are overridden to do nothing.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_FallenPaladins_GhostTwo : Enemy
    {
        /// <summary>
        /// Handle of the dash spin animation, kept as a field because BeginLightswordDash inserts
        /// it at runtime.
        /// </summary>
        int lightsword_animation;

        public Enemy_FallenPaladins_GhostTwo(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Ghost Two";
            unique_object_id = 96;

            base_move_speed = 20;
            base_hp = 267;
            base_density = 1f;
            body_size = 0.5f;
            // targetable stays false for the ghost's whole life; nothing in this class turns it
            // back on.
            targetable = false;

            is_boss = true;
            boss_handler_triggerer = true;

            draw_effect_technique = "VeryTransparent";
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/enemies/lightboss2/ghost_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/lightboss2/ghost_die");

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/test/mercgethit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/test/mercgethit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/test/mercgethit3");

            /// MOVE
            lightsword_animation = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9), new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9), new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9) });
            // The dash animation cycles the four cast-pose cells three times, twelve frames in
            // all, in the order used by texture_cast_up, right, down and left. Its speed of 0.06
            // is faster than the 0.13 of the walk cycles.
            utm.SetSpeed(lightsword_animation, 0.06f);
            // LoopBahvior.None makes the spin play through once instead of repeating, which lets
            // the insert in BeginLightswordDash come to an end.
            utm.animations[lightsword_animation].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.None;

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_left, 0.13f);
            // Each walk direction has three cells and loops with the Reverse behavior, not
            // Restart.
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.13f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.13f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.13f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            /// HURT
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 8) });
            // Hurt and cast poses are each a single cell held with SetPause, 10 for hurt and 20
            // for cast; the 4D functions assigned below choose among these four-way sets.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            /// CAST
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // texture_down is the animation the ghost falls back to.
            utm.SetStandardAnimation(texture_down);
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            CreateStandardBody();
            // Assigned after CreateStandardBody; Category.None is kept for the ghost's whole life,
            // since nothing here changes it.
            collision_category_override = Category.None;
        }

        int behavior_Pickup;
        int behavior_Follow;

        int spell_0_Spell_FallenPaladins_HartingsRadiance;
        int spell_1_Spell_FallenPaladins_LightSword;
        int spell_2_Dummy;
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Pickup = bm.AddBehavior();
            behavior_Follow = bm.AddBehavior();

            // Follow is the starting behavior; Pickup is only configured here.
            bm.current_behavior = behavior_Follow;

            // All three spells share the same AddSpell parameters except the callback. LightSword
            // is in no can_shoot_spells list; the path shown that fires it is ShootSpellOverride
            // in EndLightsowrdDash.
            spell_0_Spell_FallenPaladins_HartingsRadiance = bm.AddSpell(new Spell_FallenPaladins_HartingsRadiance(this, false, -1), 1f, 0.0f, -1, -1, 0f, 1f, null);
            spell_1_Spell_FallenPaladins_LightSword = bm.AddSpell(new Spell_FallenPaladins_LightSword(this, false, -1), 1f, 0.0f, -1, -1, 0f, 1f, null);
            // The dummy spell carries BeginLightswordDash as its callback and a cooldown of 15, so
            // each time Follow casts it a dash begins, at most once per cooldown.
            spell_2_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0.0f, -1, -1, 0f, 1f, BeginLightswordDash);
            ((bm.spells[spell_2_Dummy].spell as Spell_Dummy) as Spell_Dummy).SetCooldown(15);

            bm.behaviors[behavior_Pickup].title = "Pickup";
            bm.behaviors[behavior_Pickup].can_shoot = false;
            bm.behaviors[behavior_Pickup].arriving_callback = StartPickup;
            // Reaching the point leads back into Pickup itself; CallbackReachedPoint ends the
            // ghost on that same event.
            bm.behaviors[behavior_Pickup].move_to_point_reached_next_behavior = behavior_Pickup;
            bm.behaviors[behavior_Pickup].move_to_point_reached_callback = CallbackReachedPoint;
            bm.behaviors[behavior_Pickup].find_direction_every_step = true;

            bm.behaviors[behavior_Follow].title = "Follow";
            // Follow may cast only Radiance and the dash trigger on its own.
            bm.behaviors[behavior_Follow].can_shoot_spells.Add(spell_0_Spell_FallenPaladins_HartingsRadiance);
            bm.behaviors[behavior_Follow].can_shoot_spells.Add(spell_2_Dummy);
            bm.behaviors[behavior_Follow].preferred_distance = 15;
            
            updatable_type = UpdatableType.Destructible;
        }

        /// <summary>
        /// Empty override: damage of every amount and type is ignored, so base_hp 267 never drops
        /// through this path. The Die call shown is the one in CallbackReachedPoint.
        /// </summary>
        public override void RemoveHealth(float amount, RemoveHealthType type)
        {

        }

        /// <summary>
        /// Arriving in Pickup raises move speed from 20 to 70; it is never set back, as the ghost
        /// dies on reaching its point.
        /// </summary>
        void StartPickup(Utilities.Behavior b = null)
        {
            base_move_speed = 70f;
        }

        void CallbackReachedPoint(Utilities.Behavior b = null)
        {
            // Skips both the handler call and Die once the ghost is marked for removal, so a
            // repeated arrival, with Pickup looping into itself, cannot report the pillar twice.
            if (!remove_me)
            {
                (screen_source.boss_handler as Enemy_FallenPaladins_Handler).GhostReachedPillar();
                Die();
            }
        }

        /// <summary>
        /// Freezes Follow's movement and shooting for the dash, then queues the spin animation with
        /// EndLightsowrdDash as its completion callback.
        /// </summary>
        void BeginLightswordDash()
        {
            bm.behaviors[behavior_Follow].can_move = false;
            bm.behaviors[behavior_Follow].can_shoot = false;

            utm.InsertAnimation(lightsword_animation, EndLightsowrdDash, 1);
        }

        /// <summary>
        /// Undoes both flags set by BeginLightswordDash, then forces LightSword through whichever
        /// behavior is current.
        /// </summary>
        void EndLightsowrdDash()
        {
            bm.behaviors[behavior_Follow].can_move = true;
            bm.behaviors[behavior_Follow].can_shoot = true;
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_1_Spell_FallenPaladins_LightSword);
        }

        /// <summary>
        /// Returns false for every contact and touches neither fixture, so the ghost has no contact
        /// effects of its own.
        /// </summary>
        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return false;
        }
    }
}
