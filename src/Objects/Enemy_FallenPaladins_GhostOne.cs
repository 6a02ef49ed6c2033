/*
 * An invincible boss ghost that circles the player and, on a timer, stops to spin and fire a
 * triple light sphere, or can run to a point, report to the room's boss handler and die.
 * LoadContent registers the sounds, particles and directional animations and builds the body, and
 * LoadBehaviors then wires two behaviors and three spells by the integer indices that bm hands
 * back, which the fields keep for later lookups. The triple-sphere path runs from the dummy
 * spell's cast callback BeginTripleSphere, through the one-shot spin animation, to
 * EndTripleSphere, which fires the real sphere spell. RemoveHealth and CollisionEvent are
 * overridden to do nothing and to return false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Collision;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_FallenPaladins_GhostOne : Enemy
    {
        /// <summary>
        /// Handle of the one-shot spin animation, registered in LoadContent and queued by
        /// BeginTripleSphere.
        /// </summary>
        int triple_sphere_animation;
        /// <summary>
        /// Behavior indices returned by bm.AddBehavior in LoadBehaviors; they stay unset until
        /// LoadBehaviors runs.
        /// </summary>
        int behavior_Pickup;
        int behavior_Circle;
        /// <summary>
        /// Spell indices returned by bm.AddSpell. Spell 1 is in no behavior's can_shoot_spells, so
        /// it is cast only through ShootSpellOverride in EndTripleSphere.
        /// </summary>
        int spell_0_Spell_FallenPaladins_Light_Snare;
        int spell_1_Spell_FallenPaladins_Triple_LightSphere;
        int spell_2_Dummy;
        /// <summary>
        /// Only stats and flags are set here; content and behaviors come later from LoadContent and
        /// LoadBehaviors.
        /// </summary>
        public Enemy_FallenPaladins_GhostOne(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            //object characteristics
            name = "Ghost One";
            unique_object_id = 95;

            //stat functions
            base_move_speed = 20;
            base_hp = 267;

            //physics characteristics
            base_density = 1.0f;
            body_size = .5f;

            // Not targetable and flagged as a boss; with the empty RemoveHealth below, damage
            // routed through RemoveHealth never lowers its health.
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
            // Cycles the four single-frame cast poses used below (columns 3, 2, 0, 1 of row 9)
            // three times in a row, so the ghost turns through every facing three times.
            triple_sphere_animation = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                    new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9),
                    new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9),
                    new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9)
                );
            utm.SetSpeed(triple_sphere_animation , 0.10f);
            // No looping, so the spin plays once and then gives way, which lets its end callback
            // in BeginTripleSphere run.
            utm.animations[triple_sphere_animation].animation_loop_behavior = uber_Texture.LoopBahvior.None;

            //These are the walking animations for this enemy
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                    new Point(0, 5), new Point(1, 5), new Point(2, 5)
                );
            utm.SetSpeed(texture_left, 0.13f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                    new Point(0, 7), new Point(1, 7), new Point(2, 7)
                );
            utm.SetSpeed(texture_up, 0.13f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                    new Point(0, 4), new Point(1, 4), new Point(2, 4)
                );
            utm.SetSpeed(texture_down, 0.13f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                    new Point(0, 6), new Point(1, 6), new Point(2, 6)
                );
            utm.SetSpeed(texture_right, 0.13f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            //This is the texture shown when this enemy is hit
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point(1, 8)
                );
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point(3, 8)
                );
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point(0, 8)
                );
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point(2, 8)
                );
            utm.SetPause(texture_hurt_right, 10);

            //Cast animation
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point(3, 9)
                );
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point(2, 9)
                );
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point(0, 9)
                );
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager,
                    "enemies/novice_light_mage/novice_light_mage_sprite_sheet",
                    28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point(1, 9)
                );
            utm.SetPause(texture_cast_left, 20);

            //This is the starting texture
            utm.SetStandardAnimation(texture_down);

            //Sounds and texture animation callbacks
            on_hit_sound_function = new OnHitSoundFunction(this.OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(this.OnHitTextureFunction4D);
            spell_cast_texture_function = new SpellCastTextureFunction(this.SpellCastTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(this.UpdateDirectionTextureFunction4D);
            die_sound_function = new Enemy.DieSoundFunction(DieSoundFunction1);

            // The collision category override is set only after CreateStandardBody has built the
            // body.
            CreateStandardBody();

            collision_category_override = Category.None;
        }
        public override void LoadBehaviors()
        {
            // A fresh manager on every call, so calling this again drops all earlier behaviors and
            // spells.
            bm = new BehaviorManager();

            behavior_Pickup= bm.AddBehavior();
            behavior_Circle  = bm.AddBehavior();

            // The ghost starts in Circle; this method never selects Pickup.
            bm.current_behavior = behavior_Circle;

            //**********************Spells************************
            spell_0_Spell_FallenPaladins_Light_Snare =
                bm.AddSpell(new Spell_FallenPaladins_Light_Snare(this, false, -1), 1.0f, 0, -1, -1, 0, 1, null);

            // The sphere spell is registered like the snare but is never added to a behavior's
            // spell list.
            spell_1_Spell_FallenPaladins_Triple_LightSphere =
                bm.AddSpell(new Spell_FallenPaladins_Triple_LightSphere(this, false, -1), 1.0f, 0, -1, -1, 0, 1, null);

            // The dummy spell does nothing itself except trigger BeginTripleSphere when cast;
            // SetCooldown(15) spaces out the spins.
            spell_2_Dummy =
                bm.AddSpell(new Spell_Dummy(this, false, -1), 0.5f, 0, -1, -1, 0, 1, new BehaviorSpellOptions.SpellCastCallback(this.BeginTripleSphere));
            ((Spell_Dummy)bm.spells[spell_2_Dummy].spell).SetCooldown(15);

            bm.behaviors[behavior_Pickup].title = "Pickup";
            bm.behaviors[behavior_Pickup].can_shoot = false;
            bm.behaviors[behavior_Pickup].arriving_callback = new BehaviorCallback(this.StartPickup);
            // On reaching its point, Pickup names itself as the next behavior, but
            // CallbackReachedPoint kills the ghost at that moment anyway.
            bm.behaviors[behavior_Pickup].move_to_point_reached_next_behavior = behavior_Pickup;
            bm.behaviors[behavior_Pickup].move_to_point_reached_callback = new BehaviorCallback(this.CallbackReachedPoint);
            // Direction is worked out again on every step while moving to the point.
            bm.behaviors[behavior_Pickup].find_direction_every_step = true;

            bm.behaviors[behavior_Circle].title = "Circle";
            // Circle keeps a preferred distance of 15 without strafing and may cast only the snare
            // and the dummy.
            bm.behaviors[behavior_Circle].preferred_distance = 15;
            bm.behaviors[behavior_Circle].can_shoot_spells.Add(spell_0_Spell_FallenPaladins_Light_Snare);
            bm.behaviors[behavior_Circle].can_shoot_spells.Add(spell_2_Dummy);
            bm.behaviors[behavior_Circle].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_Circle].hugs_walls_destructibles = true;
        }
        /// <summary>
        /// Raises speed from the base 20 to 70 when Pickup's arriving callback fires.
        /// </summary>
        private void StartPickup(Utilities.Behavior b = null) {
            base_move_speed = 70;
        }
        private void CallbackReachedPoint(Utilities.Behavior b = null)
        {
            // The remove_me guard keeps a ghost that is already marked for removal from reporting
            // a second pillar arrival and dying twice.
            if (!remove_me)
            {
                 (screen_source.boss_handler as Runers.Objects.Enemy_FallenPaladins_Handler).GhostReachedPillar();
                Die();
            }
        }
        /// <summary>
        /// The empty body makes every RemoveHealth call a no-op.
        /// </summary>
        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
            //cannot remove health, always make this overriden for invincible enemies
        }
        /// <summary>
        /// Freezes movement and casting, shows a radius-6 warning circle, then plays the spin.
        /// EndTripleSphere unlocks Circle, the only behavior that can start it, even if the behavior
        /// changed in between.
        /// </summary>
        void BeginTripleSphere()
        {
            bm.GetCurrentBehavior().can_move = false;
            bm.GetCurrentBehavior().can_shoot = false;
            LightningDrawer.DrawIndicatorCircle(screen_source, body.Position, 6);
            utm.InsertAnimation(triple_sphere_animation, EndTripleSphere, 1);
        }
        void EndTripleSphere()
        {
            bm.behaviors[behavior_Circle].can_move = true;
            bm.behaviors[behavior_Circle].can_shoot = true;
            // Fires the sphere spell by override for whichever behavior is current, skipping the
            // can_shoot_spells list that leaves it out.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_1_Spell_FallenPaladins_Triple_LightSphere);
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Returns false for every contact, whatever the fixtures.
            return false;
        }
    }
}
