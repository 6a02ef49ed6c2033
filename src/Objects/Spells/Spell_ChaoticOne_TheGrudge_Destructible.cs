/*
 * Builds a wandering physics creature that rolls one of three forms (Turtle, Bear or Snake) when
 * constructed, then sets up HP, animations, contact damage or a death spell to match that form.
 * The constructor sets grudge_power, grudge_mode and the HP fields before it calls
 * InitSpecialStats, because that method branches on the mode and scales HP in place. Each Update
 * runs the base update and then the single wander behavior. UpdateTextureFunc then picks a facing
 * animation from the behavior's direction and sets the animation speed from the body's velocity,
 * and only after that does utm.Update advance the frames. On the first Update only, ten entries of
 * parent_rune_levels are overwritten with grudge_power.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Krypton;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fills in inherited state (body, bm, utm, HP, death sounds and death spells) differently for
    /// each of the three modes.
    /// </summary>
    class Spell_ChaoticOne_TheGrudge_Destructible : Destructible
    {
        /// <summary>
        /// Declaration order matters because the constructor casts a random int straight to this
        /// enum: 0, 1 and 2 select Turtle, Bear and Snake.
        /// </summary>
        enum GrudgeMode {Turtle, Bear, Snake }
        /// <summary>
        /// Chosen once in the constructor and never changed afterwards; every per-mode branch in
        /// InitSpecialStats and UpdateTextureFunc reads it.
        /// </summary>
        GrudgeMode grudge_mode;
        /// <summary>
        /// Feeds the Turtle HP multiplier, the Bear contact damage and the rune levels written on
        /// the first Update.
        /// </summary>
        int grudge_power;
        /// <summary>
        /// Cleared at the end of the first Update so the rune-level write happens only once.
        /// </summary>
        bool first_update = true;
        /// <summary>
        /// Stays -1 unless the Bear branch registers the bite sound; Bear is also the only mode
        /// that wires EntityContact, the one place this sound is played.
        /// </summary>
        int s_bite = -1;



        /// <summary>
        /// Handles returned by utm.RegisterAnimation. Turtle fills all eight, while Bear and Snake
        /// fill only up, right, down and left, which are the only ones their UpdateTextureFunc
        /// branch reads.
        /// </summary>
        protected int texture_up;
        protected int texture_right;
        protected int texture_down;
        protected int texture_left;
        protected int texture_upright;
        protected int texture_upleft;
        protected int texture_downright;
        protected int texture_downleft;

        public Spell_ChaoticOne_TheGrudge_Destructible(PhysicsGameScreen source, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 17;
            screen_source = source;
            // Rounded to an int. If the result is 6, the Turtle HP multiplier is 5.2 and the Bear
            // damage is 3.2.
            grudge_power = UberLibrary.uber_Misc.Round(6.0f);
            // Must be set before InitSpecialStats below, which branches on it.
            grudge_mode = (GrudgeMode)Globals.RandomInt(3);

            // Fills the inherited s_die1 to s_die5 break sounds and their shared volume used for
            // the death effect.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            name = "The Chaotic GRUDGE";
            base_density = 5.0f;
            base_hp = 20.0f;
            // Both HP fields start at base_hp (20). They must be set before InitSpecialStats,
            // which multiplies both in Turtle mode.
            current_hp = base_hp;
            max_hp = current_hp;
            // Registers this mode's animations and stats. It needs grudge_mode, grudge_power, the
            // HP fields and screen_source already set.
            InitSpecialStats();
          
            // Creates a circle of radius 1 and density 100. The Mass assignment on the next line
            // replaces whatever mass the density produced with a fixed 100.
            body = FarseerPhysics.Factories.BodyFactory.CreateCircle(screen_source.World, 1, 100);
            body.Mass = 100.0f;
            body.IsStatic = false;
            body.Position = position;

            // Contacts go to the inherited CollisionEvent. Setting UserData to this lets collision
            // handlers map a fixture back to this object.
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            body.Friction = 0.2f;
            // Heavy damping makes velocity fall quickly once nothing pushes the body, so the
            // velocity-driven animation speed in UpdateTextureFunc drops soon after movement
            // stops.
            body.LinearDamping = 5.0f;
            body.UserData = this;
            // Read after the Mass override, so base_mass records 100 rather than the
            // density-derived mass.
            base_mass = body.Mass;

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            
        
            // A single behavior at index 0 that wanders in random directions; UpdateTextureFunc
            // reads its direction to choose a facing. FinishInit(this) runs only after the
            // behavior is configured.
            bm = new BehaviorManager();
            bm.AddBehavior(); //0
            bm.behaviors[0].new_direction_is_random_direction = true;
            bm.behaviors[0].direction_check_cooldown = 1.0f;
            bm.behaviors[0].move_move = 2.0f;
            bm.behaviors[0].move_wait = 1.0f;
            bm.behaviors[0].look_speed = 1.2f;

            bm.FinishInit(this);

            // The Snake leaves a follow-up spell behind: on death, the listed spell is cast at
            // this object's own position.
            if (grudge_mode == GrudgeMode.Snake)
            {
                on_death_spells.Add(new Spell_ChaoticOne_TheGrudgeSnake(this, true, -1));
                death_function = DeathFunction.CastOnSelfPosition;
            }
            // Bear is the only mode that registers the bite sound, just as it is the only mode
            // that sets entity_contact_function.
            if(grudge_mode == GrudgeMode.Bear)
            {
                s_bite = screen_source.RegisterSEMSoundEffect("sfx/spells/grudge_bear_bite");
            }
        }

        /// <summary>
        /// Returns a constant 20 for all three modes.
        /// </summary>
        public override float GetCurrentMoveSpeed()
        {
            return 20.0f;
        }

        /// <summary>
        /// Assigned as entity_contact_function only in Bear mode, so s_bite is already registered
        /// whenever this runs from there. It reports the hit with this object as the source, then
        /// plays the bite at the body's position.
        /// </summary>
        public void EntityContact(Entity e)
        {
            e.OnHit(this);
            screen_source.PlaySEMSoundEffect(body.Position, s_bite, 0.05f, 1);
        }
        /// <summary>
        /// Order matters: the behavior step moves the body first, UpdateTextureFunc then reads the
        /// new direction and velocity, and utm.Update runs last so each frame's animation choice
        /// and speed take effect on the same tick.
        /// </summary>
        public override void  Update(RunersTime time)
        {
 	          
            base.Update(time);
            bm.ApplyBehaviors(time,false);
            UpdateTextureFunc();
            utm.Update();

            // Runs once, after the first base.Update. It sets entries 0 through 9 of
            // parent_rune_levels to grudge_power, so the array needs at least ten slots.
            if (first_update)
            {
                for (int i = 0; i < 10; i++)
                {
                    parent_rune_levels[i] = grudge_power;
                }
                first_update = false;
            }
        }

        /// <summary>
        /// Per-mode setup, called once from the constructor. Turtle gets eight directional
        /// animations at scale 2 and scaled HP; Bear gets four directions at scale 3 and contact
        /// damage; Snake gets four directions at scale 2 and no stat changes.
        /// </summary>
        void InitSpecialStats()
        {
            if(grudge_mode == GrudgeMode.Turtle)
            {
                // The Turtle sheet has 3 frames per row over 8 rows. Rows map to directions as 0
                // down, 1 downright, 2 right, 3 upright, 4 up, 5 upleft, 6 left and 7 downleft.
                // use_movement_multiplier ties the playback rate to the value UpdateTextureFunc
                // derives from velocity.
                texture_down = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_turtle",
                    32, 32, 3, 8,
                    new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
                utm.SetSpeed(texture_down, .85f);
                utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_down].use_movement_multiplier = true;

                texture_downleft = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_turtle",
                    32, 32, 3, 8,
                    new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
                utm.SetSpeed(texture_downleft, .85f);
                utm.SetLoopBehavior(texture_downleft, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_downleft].use_movement_multiplier = true;

                texture_left = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_turtle",
                    32, 32, 3, 8,
                    new Point[] { new Point(0,6), new Point(1, 6), new Point(2, 6) });
                utm.SetSpeed(texture_left, .85f);
                utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_left].use_movement_multiplier = true;

                texture_upleft = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_turtle",
                    32, 32, 3, 8,
                    new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
                utm.SetSpeed(texture_upleft, .85f);
                utm.SetLoopBehavior(texture_upleft, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_upleft].use_movement_multiplier = true;

                texture_up = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_turtle",
                    32, 32, 3, 8,
                    new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
                utm.SetSpeed(texture_up, .85f);
                utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_up].use_movement_multiplier = true;

                texture_upright = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_turtle",
                    32, 32, 3, 8,
                    new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
                utm.SetSpeed(texture_upright, .85f);
                utm.SetLoopBehavior(texture_upright, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_upright].use_movement_multiplier = true;
                
                texture_right = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_turtle",
                    32, 32, 3, 8,
                    new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) }); 
                utm.SetSpeed(texture_right, .85f);
                utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_right].use_movement_multiplier = true;
                
                texture_downright = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_turtle",
                    32, 32, 3, 8,
                    new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
                utm.SetSpeed(texture_downright, .85f);
                utm.SetLoopBehavior(texture_downright, uber_Texture.LoopBahvior.Reverse);
                utm.animations[texture_downright].use_movement_multiplier = true;

                // Selects index 0 here, whereas Bear and Snake name texture_down. Either way,
                // UpdateTextureFunc replaces the choice on the first Update.
                utm.SetStandardAnimation(0);
                // Scales every animation utm holds, not only those registered in this branch.
                for (int i = 0; i < utm.animations.Count; i++)
                {
                    utm.SetScale(i,2.0f);
                }

                //scale health with damage, since it derives no bonus from boon
                float multiplier = (grudge_power+20)/5.0f;
                // With grudge_power 6 the multiplier is (6 + 20) / 5 = 5.2, so 20 HP becomes 104.
                // The 5.0f divisor keeps the division in float, so nothing is truncated.
                current_hp *= multiplier;
                max_hp *= multiplier;
            }
            if(grudge_mode == GrudgeMode.Bear)
            {
                // The Bear sheet has rows 0 down, 1 up, 2 right and 3 left. Each sequence plays
                // frames 0, 1, 2, 1, so the middle pose repeats between the two extremes.
                texture_left = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_bear",
                    32, 32, 4, 4,
                    new Point[] { new Point(0, 3), new Point(1, 3), new Point(2,3), new Point(1,3) });
                utm.SetSpeed(texture_left, .55f);
                utm.animations[texture_left].use_movement_multiplier = true;
                utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);

                texture_up = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_bear",
                    32, 32, 4, 4,
                    new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(1, 1) });
                utm.SetSpeed(texture_up, .55f);
                utm.animations[texture_up].use_movement_multiplier = true;
                utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);

                texture_down = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_bear",
                    32, 32, 4, 4,
                    new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 0) });
                utm.SetSpeed(texture_down, .55f);
                utm.animations[texture_down].use_movement_multiplier = true;
                utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);

                texture_right = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_bear",
                    32, 32, 4, 4,
                    new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(1, 2) });
                utm.SetSpeed(texture_right, .55f);
                utm.animations[texture_right].use_movement_multiplier = true;
                utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);

                utm.SetStandardAnimation(texture_down);
                for (int i = 0; i < utm.animations.Count; i++)
                {
                    utm.SetScale(i,3.0f);
                }
                // Routes entity contacts to EntityContact, which hits the entity and plays the
                // bite.
                entity_contact_function = EntityContact;

                // With grudge_power 6 this is (6 + 10) / 5 = 3.2.
                damage = (grudge_power+10) / 5.0f;
            }
            if (grudge_mode == GrudgeMode.Snake)
            {
                // The Snake uses a different RegisterAnimation overload that takes a
                // Vector2(16,16), and its rows are 0 down, 1 left, 2 right and 3 up. Loop behavior
                // is set on the animation directly rather than through SetLoopBehavior.
                texture_left = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_snake",
                    32, 0, 32, 0,3, 4, 
                    new Vector2(16,16),
                    new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
                utm.SetSpeed(texture_left, .55f);
                utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_left].use_movement_multiplier = true;

                texture_up = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_snake",
                    32, 0, 32, 0, 3, 4, 
                    new Vector2(16,16),
                    new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
                utm.SetSpeed(texture_up, .55f);
                utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_up].use_movement_multiplier = true;

                texture_down = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_snake",
                    32, 0, 32, 0, 3, 4,
                    new Vector2(16, 16),
                    new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
                utm.SetSpeed(texture_down, .55f);
                utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_down].use_movement_multiplier = true;

                texture_right = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/grudge/temp_snake",
                    32, 0, 32, 0, 3, 4,
                    new Vector2(16, 16),
                    new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
                utm.SetSpeed(texture_right, .55f);
                utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
                utm.animations[texture_right].use_movement_multiplier = true;

                utm.SetStandardAnimation(texture_down);
                for (int i = 0; i < utm.animations.Count; i++)
                {
                    utm.SetScale(i, 2.0f);
                }
            }
        }

        /// <summary>
        /// Facing comes from the current behavior's intended direction, not the body's actual
        /// velocity. Playback rate comes from actual speed, so a blocked or idle body shows frozen
        /// frames.
        /// </summary>
        void UpdateTextureFunc()
        {

            if (grudge_mode == GrudgeMode.Turtle)
            {
                //Directional Stuff
                if (bm.behaviors.Count > 0)
                {
                    Vector2 vel = bm.GetCurrentBehavior().direction;
                    // Maps the direction to a degree value with texture_up centred on 90. For
                    // example, a raw angle of -90 gives (270 % 360) = 270, then 360 - 270 = 90,
                    // which selects up. The result lies in (0, 360] and is never 0: a raw angle of
                    // 0 yields 360, which falls to the final else (right).
                    float degree = 360 - ((uber_Misc.GetDegreesBetweenPoints(body.Position, body.Position + vel) + 360) % 360);
                    // Eight 45-degree sectors centred on multiples of 45; each boundary value
                    // belongs to the lower sector.
                    if (degree > 22.5f && degree <= 67.5f)
                    {
                        utm.SetStandardAnimation(texture_upright);
                    }
                    else if (degree > 67.5f && degree <= 112.5f)
                    {
                        utm.SetStandardAnimation(texture_up);
                    }
                    else if (degree > 112.5f && degree <= 157.5f)
                    {
                        utm.SetStandardAnimation(texture_upleft);
                    }
                    else if (degree > 157.5f && degree <= 202.5f)
                    {
                        utm.SetStandardAnimation(texture_left);
                    }
                    else if (degree > 202.5f && degree <= 247.5f)
                    {
                        utm.SetStandardAnimation(texture_downleft);
                    }
                    else if (degree > 247.5f && degree <= 292.5f)
                    {
                        utm.SetStandardAnimation(texture_down);
                    }
                    else if (degree > 292.5f && degree <= 337.5f)
                    {
                        utm.SetStandardAnimation(texture_downright);
                    }
                    else
                    {
                        utm.SetStandardAnimation(texture_right);
                    }
                }
                else
                {
                    // Fallback used only when there are no behaviors.
                    utm.SetStandardAnimation(texture_down);
                }
                //Speed Based
                if (body.LinearVelocity.Length() < .25f)
                {
                    utm.movement_multiplier = 0;
                }
                else
                {
                    if (body.LinearVelocity.Length() < 30.0f)
                    {
                        utm.movement_multiplier = MathHelper.Lerp(0, 1, body.LinearVelocity.Length() / 30.0f);
                    }
                    else
                    {
                        utm.movement_multiplier = 1;
                    }
                }
            }

            // Bear and Snake share four 90-degree sectors over the same degree value, since both
            // registered only the four cardinal animations.
            if (grudge_mode == GrudgeMode.Bear || grudge_mode == GrudgeMode.Snake)
            {
                //Directional Stuff
                if (bm.behaviors.Count > 0)
                {
                    Vector2 vel = bm.GetCurrentBehavior().direction;
                    float degree = 360 - ((uber_Misc.GetDegreesBetweenPoints(body.Position, body.Position + vel) + 360) % 360);
                    if (degree > 45.0f && degree <= 135.0f)
                    {
                        utm.SetStandardAnimation(texture_up);
                    }
                    else if (degree > 135.0f && degree <= 225.0f)
                    {
                        utm.SetStandardAnimation(texture_left);
                    }
                    else if (degree > 225.0f && degree <= 315.0f)
                    {
                        utm.SetStandardAnimation(texture_down);
                    }
                    else if (degree > 315.0f || degree <= 45.0f)
                    {
                        utm.SetStandardAnimation(texture_right);
                    }
                    else
                    {
                        utm.SetStandardAnimation(texture_down);
                    }
                }
                else
                {
                    utm.SetStandardAnimation(texture_down);
                }
                //Speed Based
                if (body.LinearVelocity.Length() < .25f)
                {
                    utm.movement_multiplier = 0;
                }
                else
                {
                    if (body.LinearVelocity.Length() < 30.0f)
                    {
                        utm.movement_multiplier = MathHelper.Lerp(0, 1, body.LinearVelocity.Length() / 30.0f);
                    }
                    else
                    {
                        utm.movement_multiplier = 1;
                    }
                }
            }
        }
    }
}
