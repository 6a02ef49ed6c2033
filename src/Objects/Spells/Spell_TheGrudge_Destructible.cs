/*
 * Defines the summoned GRUDGE, a wandering destructible a spell creates at a given position. It
 * takes one of three random forms that decide its look and behavior. Its power comes from spell
 * component 0 and its hit points from component 1. A turtle scales its hit points by power, a bear
 * damages entities it touches, and a snake casts a follow-up spell where it dies. One
 * random-direction behavior steers it, and each update picks the animation matching that
 * behavior's direction, with the frame rate following the body's speed.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_TheGrudge_Destructible : Destructible
    {
        /// <summary>
        /// These hold the animation indexes returned by utm.RegisterAnimation for each facing, and
        /// UpdateTextureFunc switches between them. All eight are filled only in turtle mode.
        /// </summary>
        protected int texture_up;
        protected int texture_right;
        protected int texture_down;
        protected int texture_left;

        /// <summary>
        /// These are the diagonal facings; bear and snake modes never register or select them.
        /// </summary>
        protected int texture_upright;
        protected int texture_upleft;
        protected int texture_downright;
        protected int texture_downleft;

        /// <summary>
        /// Chosen once at random in the constructor and never changed. It decides the animations,
        /// hit point scaling, contact damage and death spell.
        /// </summary>
        GrudgeMode grudge_mode;
        enum GrudgeMode
        {
            Turtle,
            Bear,
            Snake
        }

        /// <summary>
        /// Spell component 0 rounded to an int. It scales turtle hit points and bear damage, and it
        /// is copied into the rune levels on the first update.
        /// </summary>
        int grudge_power;
        /// <summary>
        /// Cleared after the first Update so that the rune level copy runs only once.
        /// </summary>
        bool first_update = true;

        /// <summary>
        /// Stays -1 unless bear mode registers the bite sound; only bear mode wires EntityContact,
        /// the one place this sound plays.
        /// </summary>
        int s_bite = -1;
        
        /// <summary>
        /// Order matters here: grudge_power and the hit point fields must be set before
        /// InitSpecialStats reads and scales them.
        /// </summary>
        public Spell_TheGrudge_Destructible(Spell source, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 8;

            screen_source = source.screen_source;
            spell_source = source;
            grudge_power = UberLibrary.uber_Misc.Round(GetComponent(spell_source, 0));

            // The random value is cast straight to the enum, so 0, 1 and 2 map to Turtle, Bear and
            // Snake in declaration order.
            grudge_mode = (GrudgeMode)Runers.Utilities.Globals.RandomInt(3);

            // Five rock break sounds are registered for its death, all at volume 0.2.
            s_die1 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            name = "The GRUDGE";

            base_density = 5f;
            // Base, current and max hit points all start at component 1; a turtle later scales
            // only current and max.
            base_hp = GetComponent(this.spell_source, 1);
            current_hp = base_hp;
            max_hp = current_hp;

            // Must follow the hit point setup above, because turtle mode multiplies current_hp and
            // max_hp in place.
            InitSpecialStats();
            
            // A circle of radius 1 and density 100; its mass is then forced to 100 and recorded as
            // base_mass.
            body = BodyFactory.CreateCircle(this.screen_source.World, 1, 100);
            body.Mass =  100;
            body.IsStatic = false;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(this.CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            body.Friction = 0.2f;
            // A linear damping of 5 makes the body lose speed quickly once nothing pushes it.
            body.LinearDamping = 5;
            body.UserData = this;

            base_mass = body.Mass;

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            // Only one behavior is added, and it picks random new directions; UpdateTextureFunc
            // reads its direction to choose the facing animation.
            bm = new BehaviorManager();

            bm.AddBehavior();
            bm.behaviors[0].new_direction_is_random_direction = true;
            bm.behaviors[0].direction_check_cooldown = 1f;
            bm.behaviors[0].move_move = 2f;
            bm.behaviors[0].move_wait = 1f;
            bm.behaviors[0].look_speed = 1.2f;

            bm.FinishInit(this);

            // In snake mode only, a Spell_TheGrudgeSnake owned by this destructible is queued as
            // an on-death spell and cast at its own position.
            if (grudge_mode == GrudgeMode.Snake)
            {
                this.on_death_spells.Add(new Spell_TheGrudgeSnake(this, true, -1));

                this.death_function = DeathFunction.CastOnSelfPosition;
            }

            // In bear mode only, this registers the bite sound that EntityContact plays.
            if (grudge_mode == GrudgeMode.Bear)
            {
                s_bite = screen_source.RegisterSEMSoundEffect("sfx/spells/grudge_bear_bite");
            }
        }

        /// <summary>
        /// The move speed is fixed at 20 in every mode, whatever the power.
        /// </summary>
        public override float GetCurrentMoveSpeed()
        {
            return 20;
        }

        /// <summary>
        /// Wired as entity_contact_function in bear mode only. It hits the entity with this
        /// destructible as the source, using the damage set in InitSpecialStats, and plays the bite
        /// at volume 0.05 with cooldown 1.
        /// </summary>
        public void EntityContact(Entity e)
        {
            e.OnHit(this);

            screen_source.PlaySEMSoundEffect(body.Position, s_bite, 0.05f, 1);
        }

        /// <summary>
        /// Draws the base visuals first, then the current animation in its own sprite batch. That
        /// batch uses the camera view transform and draws at the body's pixel position with scale
        /// argument 1.
        /// </summary>
        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            screen_source.ScreenManager.SpriteBatch.Begin(
                SpriteSortMode.Deferred,
                null, null, null, null, null,
                Resolution.getTransformationMatrix(screen_source.Camera.View));

            utm.Draw(screen_source.ScreenManager.SpriteBatch, this.MyPositionInPixels, null, Color.White, 0, SpriteEffects.None, 0, 1);

            screen_source.ScreenManager.SpriteBatch.End();
        }
        /// <summary>
        /// Runs in this order: the base update, then the behaviors move the body, then the facing
        /// animation is chosen from the current direction, and only then does utm advance its
        /// frames.
        /// </summary>
        public override void Update(RunersTime time)
        {
            base.Update(time);
            
            bm.ApplyBehaviors(time, false);
            
            UpdateTextureFunc();

            utm.Update();

            if (first_update)
            {
                // Runs once, setting the first ten parent rune levels to grudge_power.
                for (int i = 0; i < 10; i++)
                {
                    parent_rune_levels[i] = grudge_power;
                }

                first_update = false;
            }
        }

        /// <summary>
        /// Registers the animations for the chosen mode and stores their indexes in the texture
        /// fields. It then sets the starting animation and the scale, and applies the mode's stats:
        /// hit points for a turtle, contact damage for a bear. A snake gets only visuals here.
        /// </summary>
        private void InitSpecialStats()
        {
            if (grudge_mode == GrudgeMode.Turtle)
            {
                // The turtle sheet has 32 by 32 frames in 3 columns and 8 rows. Each facing uses
                // the three frames of one row: down 0, downright 1, right 2, upright 3, up 4,
                // upleft 5, left 6, downleft 7. All run at speed 0.85 with reverse looping, and
                // their frame rate follows movement_multiplier.
                texture_down = utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/grudge/temp_turtle",
                   32, 32, 3, 8, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
                utm.SetSpeed(texture_down, 0.85f);
                utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_down].use_movement_multiplier = true;

                texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_turtle",
                    32, 32, 3, 8, new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
                utm.SetSpeed(texture_downleft, 0.85f);
                utm.SetLoopBehavior(texture_downleft, UberLibrary.uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_downleft].use_movement_multiplier = true;

                texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_turtle",
                    32, 32, 3, 8, new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
                utm.SetSpeed(texture_left, 0.85f);
                utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_left].use_movement_multiplier = true;

                texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_turtle",
                   32, 32, 3, 8, new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
                utm.SetSpeed(texture_upleft, 0.85f);
                utm.SetLoopBehavior(texture_upleft, UberLibrary.uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_upleft].use_movement_multiplier = true;

                texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_turtle",
                    32, 32, 3, 8, new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
                utm.SetSpeed(texture_up, 0.85f);
                utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_up].use_movement_multiplier = true;

                texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_turtle",
                    32, 32, 3, 8, new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
                utm.SetSpeed(texture_upright, 0.85f);
                utm.SetLoopBehavior(texture_upright, UberLibrary.uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_upright].use_movement_multiplier = true;

                texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_turtle",
                   32, 32, 3, 8, new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
                utm.SetSpeed(texture_right, 0.85f);
                utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_right].use_movement_multiplier = true;

                texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_turtle",
                    32, 32, 3, 8, new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
                utm.SetSpeed(texture_downright, 0.85f);
                utm.SetLoopBehavior(texture_downright, UberLibrary.uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_downright].use_movement_multiplier = true;

                // Index 0 is set as the starting animation; UpdateTextureFunc replaces it on every
                // update.
                utm.SetStandardAnimation(0);
                // Scale 2 is applied to every animation in utm, not only to the ones registered
                // here.
                for (int i = 0; i < utm.animations.Count; i++)
                { 
                    utm.SetScale(i, 2);
                }

                // Power 5 gives (5 + 20) / 5 = 5, so a component 1 of 40 becomes 200 current and
                // max hit points; power 0 still gives a factor of 4.
                float multiplier = (this.grudge_power + 20) / 5f;
                current_hp *= multiplier;
                max_hp *= multiplier;
            }

            if (grudge_mode == GrudgeMode.Bear)
            {
                // The bear sheet has 32 by 32 frames in a 4 by 4 grid. Each facing plays columns
                // 0, 1, 2, 1 of its row: down 0, up 1, right 2, left 3. All run at speed 0.55 with
                // reverse looping.
                texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_bear",
                   32, 32, 4, 4, new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3), new Point(1, 3) });
                utm.SetSpeed(texture_left, 0.55f);
                utm.animations[texture_left].use_movement_multiplier = true;
                utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);

                texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_bear",
                    32, 32, 4, 4, new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(1, 1) });
                utm.SetSpeed(texture_up, 0.55f);
                utm.animations[texture_up].use_movement_multiplier = true;
                utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);

                texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_bear",
                    32, 32, 4, 4, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 0) });
                utm.SetSpeed(texture_down, 0.55f);
                utm.animations[texture_down].use_movement_multiplier = true;
                utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);

                texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_bear",
                   32, 32, 4, 4, new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(1, 2) });
                utm.SetSpeed(texture_right, 0.55f);
                utm.animations[texture_right].use_movement_multiplier = true;
                utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);

                // Bears start facing down and are drawn at scale 3 on every animation.
                utm.SetStandardAnimation(texture_down);
                for (int i = 0; i < utm.animations.Count; i++)
                {
                    utm.SetScale(i, 3);
                }

                // Touching an entity calls EntityContact. Contact damage is (power + 10) / 5, so
                // power 5 gives 3.
                this.entity_contact_function = EntityContact;
                damage = (grudge_power + 10) / 5f;
            }

            if (grudge_mode == GrudgeMode.Snake)
            {
                // The snake uses another RegisterAnimation overload, with a 16, 16 origin, on a 3
                // by 4 sheet. Its rows are down 0, left 1, right 2, up 3, each three frames at
                // speed 0.55, and the reverse loop is set on the animation field directly.
                texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_snake", 32, 0, 32, 0,
                    3, 4, new Vector2(16, 16), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
                utm.SetSpeed(texture_left, 0.55f);
                utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_left].use_movement_multiplier = true;

                texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_snake", 
                    32, 0, 32, 0,
                    3, 4, new Vector2(16, 16), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
                utm.SetSpeed(texture_up, 0.55f);
                utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_up].use_movement_multiplier = true;

                texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_snake", 
                    32, 0, 32, 0,
                    3, 4, new Vector2(16, 16), new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
                utm.SetSpeed(texture_down, 0.55f);
                utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_down].use_movement_multiplier = true;

                texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/grudge/temp_snake",
                    32, 0, 32, 0, 
                    3, 4, new Vector2(16, 16), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
                utm.SetSpeed(texture_right, 0.55f);
                utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_right].use_movement_multiplier = true;

                // Snakes start facing down and are drawn at scale 2 on every animation.
                utm.SetStandardAnimation(texture_down);
                for (int i = 0; i < utm.animations.Count; i++)
                {
                    utm.SetScale(i, 2);
                }
            }
        }

        /// <summary>
        /// Picks the standard animation from the current behavior's direction and sets
        /// movement_multiplier from the body's speed. Animations flagged with
        /// use_movement_multiplier therefore slow down and stop with the body.
        /// </summary>
        private void UpdateTextureFunc()
        {
            if (grudge_mode == GrudgeMode.Turtle)
            {
                if (bm.behaviors.Count > 0)
                {
                    Vector2 direction = bm.GetCurrentBehavior().direction;

                    // Normalises the angle and flips it. A raw angle of 90 gives 270 (down), -90
                    // gives 90 (up), and 0 gives 360, which falls to the final right branch. The
                    // eight 45 degree sectors are centred on 0, 45, 90 and so on.
                    float degrees = 360f - (uber_Misc.GetDegreesBetweenPoints(body.Position, body.Position + direction)  + 360) % 360;

                    if (degrees > 22.5f && degrees <= 67.5f)
                    {
                        utm.SetStandardAnimation(texture_upright);
                    }
                    else if (degrees > 67.5f && degrees <= 112.5f)
                    {
                        utm.SetStandardAnimation(texture_up);
                    }
                    else if (degrees > 112.5f && degrees <= 157.5f)
                    {
                        utm.SetStandardAnimation(texture_upleft);
                    }
                    else if (degrees > 157.5f && degrees <= 202.5f)
                    {
                        utm.SetStandardAnimation(texture_left);
                    }
                    else if (degrees > 202.5f && degrees <= 247.5f)
                    {
                        utm.SetStandardAnimation(texture_downleft);
                    }
                    else if (degrees > 247.5f && degrees <= 292.5f)
                    {
                        utm.SetStandardAnimation(texture_down);
                    }
                    else if (degrees > 292.5f && degrees <= 337.5f)
                    {
                        utm.SetStandardAnimation(texture_downright);
                    }
                    else
                    {
                        utm.SetStandardAnimation(texture_right);
                    }
                }
                else { utm.SetStandardAnimation(texture_down); }

                // Below speed 0.25 the animation freezes. Between that and 30 it scales linearly,
                // so a speed of 15 gives 0.5, and at 30 or more it runs at full rate.
                if (this.body.LinearVelocity.Length() < 0.25f) { utm.movement_multiplier = 0; }
                else if (this.body.LinearVelocity.Length() < 30)
                {
                    utm.movement_multiplier = MathHelper.Lerp(0, 1, body.LinearVelocity.Length() / 30);
                }
                else { utm.movement_multiplier = 1f; }
            }

            else if (grudge_mode == GrudgeMode.Bear || grudge_mode == GrudgeMode.Snake)
            {
                if (bm.behaviors.Count > 0)
                {
                    Vector2 direction = bm.GetCurrentBehavior().direction;

                    // Uses the same angle mapping as the turtle, but with four 90 degree sectors;
                    // e.g. 100 degrees gives up and 350 gives right.
                    float degrees = 360f - (uber_Misc.GetDegreesBetweenPoints(body.Position, body.Position + direction) + 360) % 360;

                    if (degrees > 45f && degrees <= 135f)
                    {
                        utm.SetStandardAnimation(texture_up);
                    }
                    else if (degrees > 135f && degrees <= 225f)
                    {
                        utm.SetStandardAnimation(texture_left);
                    }
                    else if (degrees > 225f && degrees <= 315f)
                    {
                        utm.SetStandardAnimation(texture_down);
                    }
                    else if (degrees > 315f || degrees <= 45f)
                    {
                        utm.SetStandardAnimation(texture_right);
                    }
                    else { utm.SetStandardAnimation(texture_down); }
                }
                else { utm.SetStandardAnimation(texture_down); }

                // Uses the same speed to frame rate mapping as the turtle branch.
                if (this.body.LinearVelocity.Length() < 0.25f) { utm.movement_multiplier = 0; }
                else if (this.body.LinearVelocity.Length() < 30)
                {
                    utm.movement_multiplier = MathHelper.Lerp(0, 1, body.LinearVelocity.Length() / 30);
                }
                else { utm.movement_multiplier = 1f; }
            }
        }
    }
}
