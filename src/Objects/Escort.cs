/*
 * Creates an allied companion on the enemy framework. It spawns beside the given player, fights
 * with one randomly chosen spell, and picks its sprite from its facing, its velocity and whether
 * it cast recently. The constructor sets stats. LoadContent then registers particles, sounds and
 * animations, installs the hook delegates the base class calls, and builds the physics body next
 * to the owner, so the owner must already have a body. LoadBehaviors attaches the AI.
 * TriggerSuccess ends the escort's run with a timed script that shows a portal and a thank-you
 * line, awards XP, cleans up the body and flags the object for removal.
 */
using System;

using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.ScreenSystem;

using UberLibrary;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Runers.Objects
{
    /// <summary>
    /// Reuses Enemy's hit, death and behavior plumbing, but the constructor marks it as a
    /// Player-type updatable and LoadContent puts its body in collision category Cat2.
    /// </summary>
    class Escort : Enemy
    {
        /// <summary>
        /// The player passed in at construction. LoadContent reads owner.body, so this must be
        /// non-null with a body by then. XP in TriggerSuccess goes to RoomController.MyPlayer(),
        /// not to this field.
        /// </summary>
        public Player owner = null;
        /// <summary>
        /// Handle from RegisterPEMParticle in LoadContent. It stays -1 until then and is read only
        /// by the portal step of TriggerSuccess.
        /// </summary>
        int particle_portal = -1;

        /// <summary>
        /// Aim direction in degrees on the same flipped 0-360 scale as body_rotation.
        /// PlayerInsertCast writes it, and it is read only while cast_time is non-zero.
        /// </summary>
        private float cast_angle = 0f;
        /// <summary>
        /// Game time of the last cast, with TimeSpan.Zero meaning no active cast.
        /// PlayerDirectionTextureUpdate clears it once has_time_expired reports 0.4 has passed, so
        /// shoot poses last only that long after a cast.
        /// </summary>
        private TimeSpan cast_time = TimeSpan.Zero;
        /// <summary>
        /// Animation handles returned by utm.RegisterAnimation, each -1 until LoadContent runs. In
        /// the combined names the walk direction comes first and the aim direction second.
        /// </summary>
        int a_standup = -1;
        int a_standright = -1;
        int a_standdown = -1;
        int a_standleft = -1;
        int a_shootup = -1;
        int a_shootright = -1;
        int a_shootdown = -1;
        int a_shootleft = -1;
        int a_walkup = -1;
        int a_walkright = -1;
        int a_walkdown = -1;
        int a_walkleft = -1;
        /// <summary>
        /// These sixteen handles cover every pairing of four walk directions with four aim
        /// directions, chosen in the moving branch of PlayerDirectionTextureUpdate.
        /// </summary>
        int a_walkup_shootup = -1;
        int a_walkright_shootup = -1;
        int a_walkdown_shootup = -1;
        int a_walkleft_shootup = -1;
        int a_walkup_shootright = -1;
        int a_walkright_shootright = -1;
        int a_walkdown_shootright = -1;
        int a_walkleft_shootright = -1;
        int a_walkup_shootdown = -1;
        int a_walkright_shootdown = -1;
        int a_walkdown_shootdown = -1;
        int a_walkleft_shootdown = -1;
        int a_walkup_shootleft = -1;
        int a_walkright_shootleft = -1;
        int a_walkdown_shootleft = -1;
        int a_walkleft_shootleft = -1;


        /// <summary>
        /// Stats are assigned after base(...) so they replace what the base constructor set, and
        /// before LoadContent, which builds the body and recalculates stats from them.
        /// </summary>
        public Escort(PhysicsGameScreen source, Player caster, int unique_id_override)
            : base(source, unique_id_override)
        {
            owner = caster;

            //set own stats before calling loadcontent!
            name = "Escort";
            unique_object_id = 72;
            base_move_speed = 27f;
            // HP grows with level, e.g. at Globals.current_level 5 this is 30 + 5*3 = 45.
            base_hp = 30+(Globals.current_level*3);
            base_density = 1f;
            // Marked as a Player-type updatable even though the class derives from Enemy.
            updatable_type = UpdatableType.Player;

            body_size = 0.5f;
            override_on_hit_max_hp = 15f;
        }

        /// <summary>
        /// The order matters: base content first, then effects, animations and hooks, then the
        /// body, whose position needs owner.body. HP is overridden after the body exists, and
        /// RecalculateStats runs last.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            // The portal effect is registered here so TriggerSuccess can emit it later by handle.
            particle_portal = screen_source.RegisterPEMParticle("particles/non_spell_xml/portal_escort");
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            //sounds
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            // The three die and three hit sounds fill the base-class fields read by the sound
            // hooks installed further down, at volume 0.8.
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;


            //load this enemies texture
            a_standup = utm.RegisterAnimation(screen_source.ScreenManager,"Character/escort",28,0,54,0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(3, 0) });
            // Every registration passes the same sheet and the same grid arguments. Only the Point
            // list differs, and it selects which frames play. A single-Point list gives a still
            // pose.
            a_standright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(2, 0) });
            a_standdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 0) });
            a_standleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(1, 0) });
            a_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(3, 6) });
            a_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(2, 6) });
            a_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 6) });
            a_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(1, 6) });
            // Walk cycles list four frames that return to the middle one, so the loop runs 0,1,2,1
            // and wraps back to 0 without a jump.
            a_walkup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4), new Point(1, 4) });
            // This 0.25 speed lasts only until the first PlayerDirectionTextureUpdate, which
            // overwrites the speed of whichever animation is standard on every call.
            utm.SetSpeed(a_walkup, 0.25f);
            a_walkright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3), new Point(1, 3) });
            utm.SetSpeed(a_walkright, 0.25f);
            a_walkdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(1, 1) });
            utm.SetSpeed(a_walkdown, 0.25f);
            a_walkleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(1, 2) });
            utm.SetSpeed(a_walkleft, 0.25f);
            // Walk-and-shoot cycles play four distinct frames in order instead of the
            // back-and-forth walk pattern.
            a_walkdown_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7), new Point(3, 7) });
            utm.SetSpeed(a_walkdown_shootdown, 0.25f);
            a_walkdown_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8), new Point(3, 8) });
            utm.SetSpeed(a_walkdown_shootleft, 0.25f);
            a_walkdown_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 9), new Point(1, 9), new Point(2, 9), new Point(3, 9) });
            utm.SetSpeed(a_walkdown_shootright, 0.25f);
            a_walkdown_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 10), new Point(1, 10), new Point(2, 10), new Point(3, 10) });
            utm.SetSpeed(a_walkdown_shootup, 0.25f);
            a_walkleft_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 11), new Point(1, 11), new Point(2, 11), new Point(3, 11) });
            utm.SetSpeed(a_walkleft_shootdown, 0.25f);
            a_walkleft_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 12), new Point(1, 12), new Point(2, 12), new Point(3, 12) });
            utm.SetSpeed(a_walkleft_shootleft, 0.25f);
            a_walkleft_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 13), new Point(1, 13), new Point(2, 13), new Point(3, 13) });
            utm.SetSpeed(a_walkleft_shootright, 0.25f);
            a_walkleft_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 14), new Point(1, 14), new Point(2, 14), new Point(3, 14) });
            utm.SetSpeed(a_walkleft_shootup, 0.25f);
            a_walkright_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 15), new Point(1, 15), new Point(2, 15), new Point(3, 15) });
            utm.SetSpeed(a_walkright_shootdown, 0.25f);
            // Unlike the other walk-and-shoot groups, here shootleft takes the higher Point value
            // (17) and shootright the lower (16).
            a_walkright_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 17), new Point(1, 17), new Point(2, 17), new Point(3, 17) });
            utm.SetSpeed(a_walkright_shootleft, 0.25f);
            a_walkright_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 16), new Point(1, 16), new Point(2, 16), new Point(3, 16) });
            utm.SetSpeed(a_walkright_shootright, 0.25f);
            a_walkright_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 18), new Point(1, 18), new Point(2, 18), new Point(3, 18) });
            utm.SetSpeed(a_walkright_shootup, 0.25f);
            a_walkup_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 19), new Point(1, 19), new Point(2, 19), new Point(3, 19) });
            utm.SetSpeed(a_walkup_shootdown, 0.25f);
            a_walkup_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 20), new Point(1, 20), new Point(2, 20), new Point(3, 20) });
            utm.SetSpeed(a_walkup_shootleft, 0.25f);
            a_walkup_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 21), new Point(1, 21), new Point(2, 21), new Point(3, 21) });
            utm.SetSpeed(a_walkup_shootright, 0.25f);
            a_walkup_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(0, 22), new Point(1, 22), new Point(2, 22), new Point(3, 22) });
            utm.SetSpeed(a_walkup_shootup, 0.25f);
            

            // Hurt poses are single frames, each given a pause of 10. PlayerInsertHurt inserts
            // them over the standard animation instead of replacing it.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
                4, 23, new Vector2(14, 34), new Point[] { new Point(1, 5) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
               4, 23, new Vector2(14, 34), new Point[] { new Point(3, 5) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
               4, 23, new Vector2(14, 34), new Point[] { new Point(0, 5) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "Character/escort", 28, 0, 54, 0,
               4, 23, new Vector2(14, 34), new Point[] { new Point(2, 5) });
            utm.SetPause(texture_hurt_right, 10);

            // Index 0 holds only until the first direction update sets the standard animation from
            // facing and motion.
            utm.SetStandardAnimation(0);

            
            //delegates
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            // The base class calls these hooks: a hit plays a sound and inserts a hurt pose, each
            // direction update runs PlayerDirectionTextureUpdate, and death plays a die sound.
            on_hit_texture_function = new OnHitTextureFunction(PlayerInsertHurt);
            update_direction_texture_function = new UpdateDirectionTextureFunction(PlayerDirectionTextureUpdate);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            //create body
            CreateStandardBody();
            // Places the body 0.1 to the right of the owner on X so the two do not start on
            // exactly the same spot. CreateStandardBody must have run first or body is missing.
            body.Position = new Vector2(owner.body.Position.X+0.1f, owner.body.Position.Y);
            // Cat2 is also one of the categories CollisionEvent reacts to, so contacts with other
            // Cat2 bodies, including another escort, reach the behavior manager.
            body.CollisionCategories = Category.Cat2;

            //set to a high max HP which the player can damage, but wont kill it
            //until some event has happened
            current_hp = 100f;
            // Max is set equal to current so health starts full at 100, independent of base_hp
            // computed in the constructor.
            max_hp = current_hp;

            RecalculateStats();        
        }

        /// <summary>
        /// Each call builds a fresh BehaviorManager, so calling it again discards any spells and
        /// behaviors added before.
        /// </summary>
        public override void LoadBehaviors()
        {
            // The roll decides the one spell the escort carries. A value that matches no case
            // leaves the manager with no spell but still with the follow behavior below.
            int type = Globals.RandomInt(5);
            bm = new BehaviorManager();
            switch (type)
            {
                case 0:
                    bm.AddSpell(new Spell_Expulsion(this, false, -1), 1f, 0f, -1f);
                    break;
                case 1:
                    bm.AddSpell(new Spell_Molten_Hammer(this, false, -1), 1f, 3f, -1f);
                    break;
                case 2:
                    bm.AddSpell(new Spell_GaiasProtection(this, false, -1), 1f, 0f, -1f);
                    break;
                case 3:
                    bm.AddSpell(new Spell_Sprint(this, false, -1), 1f, 10f, -1f);
                    break;
                case 4:
                    bm.AddSpell(new Spell_Splash(this, false, -1), 1f, 4f, -1f);
                    break;
                case 5:
                    bm.AddSpell(new Spell_Degradation(this, false, -1), 1f, 0f, -1f);
                    break;
            }
            // The only behavior sits at index 0. It targets objects of type Player, keeps a
            // maximum distance of 4, rechecks direction every 0.3, and neither turns to face its
            // target nor zig-zags.
            bm.AddBehavior();
            bm.behaviors[0].new_target_is_class_type = typeof(Player);
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].direction_check_cooldown = 0.3f;
            bm.behaviors[0].maximum_distance = 4f;
            bm.behaviors[0].zigs = false;
        }

        /// <summary>
        /// Only the other body's category decides the result, and it is compared with ==. A body
        /// whose mask combines several categories, such as Cat1|Cat3, matches none of these and
        /// returns false.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            //this set of catigories should trigger the collision behavior
            if (b.Body.CollisionCategories == Category.All ||
                b.Body.CollisionCategories == Category.Cat1 ||
                b.Body.CollisionCategories == Category.Cat9 ||
                b.Body.CollisionCategories == Category.Cat2 ||
                b.Body.CollisionCategories == Category.Cat10 ||
                b.Body.CollisionCategories == Category.Cat4)
            {
                // Matching contacts pass the other fixture to the behavior manager before true is
                // returned.
                bm.CollisionEvent(b);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the AI at once, so the escort stops acting. It then queues a script whose four
        /// steps are given offsets 3, 5, 7 and 9. The xp value is captured by the f3 closure and
        /// paid only when that step runs.
        /// </summary>
        public void TriggerSuccess(float xp)
        {
            //clear all behaviors 
            bm.behaviors.Clear();
            //set the standup animation
            utm.SetStandardAnimation(texture_down);
            //show a portal
            ScriptFunction f1 = new ScriptFunction(delegate(RunersTime time, object data)
            {
                TimedEmitter.Emit(screen_source, particle_portal, 6f, MyPositionInPixels);
            });

            //show a status text
            ScriptFunction f2 = new ScriptFunction(delegate(RunersTime time, object data)
            {
                // If RandomInt returns a value outside 0-4, text stays empty and an empty status
                // text is created.
                string text = "";
                switch (Globals.RandomInt(5))
                {
                    case 0:
                        text = "Thanks!";
                        break;
                    case 1:
                        text = "Thank you!";
                        break;
                    case 2:
                        text = "My thanks!";
                        break;
                    case 3:
                        text = "You saved me!";
                        break;
                    case 4:
                        text = "That was close!";
                        break;
                }
                CreateStatusText(text, Color.White);
            });

            //stop physics and give XP
            ScriptFunction f3 = new ScriptFunction(delegate(RunersTime time, object data)
            {
                CleanBody();
                // XP goes to RoomController.MyPlayer(), which is looked up when the step runs and
                // is not read from the owner field.
                RoomController.MyPlayer().AwardSelfXP(xp);
            });

            //remove
            ScriptFunction f4 = new ScriptFunction(delegate(RunersTime time, object data)
            {
                // The object is only flagged here. Its removal is left to whatever reads
                // remove_me.
                remove_me = true;
            });

            // The script is added to screen_source.objects, so the screen drives the timed steps
            // after this method has returned.
            Script script = new Script();
            script.AddFunction(f1, 3f, null);
            script.AddFunction(f2, 5f, null);
            script.AddFunction(f3, 7f, null);
            script.AddFunction(f4, 9f, null);
            screen_source.objects.Add(script);
        }
        /// <summary>
        /// Picks the standard animation on each call. When speed is below 0.25, body rotation
        /// chooses a shoot pose during an active cast and a stand pose otherwise. When moving, the
        /// velocity direction chooses the walk and, during a cast, cast_angle chooses the aim, so
        /// the escort can walk one way while shooting another. It then scales animation speed with
        /// velocity.
        /// </summary>
        private void PlayerDirectionTextureUpdate()
        {
            // Returns early without a body, since every step below reads body.
            if (body == null)
                return;

            //reset cast_time in the case something interrupted it
            if (cast_time != TimeSpan.Zero && uber_Misc.has_time_expired(0.4f, cast_time, screen_source.time))
                cast_time = TimeSpan.Zero;

            //normalize my body rotation into degrees , right is 0, up is 90, left is 180, down is 270
            float body_rotation = 360f - ((MathHelper.ToDegrees(body.Rotation) + 360f) % 360f);
            //do the same for the movement direction
            float t_direction = 360f - ((MathHelper.ToDegrees(uber_Misc.GetRadiansFromVector(body.LinearVelocity)) + 360f) % 360f);
            //if not moving
            if (body.LinearVelocity.Length() < 0.25f)
            {
                //if casting
                if (cast_time != TimeSpan.Zero)
                {
                    // Example: a body.Rotation of π/2 is 90 degrees, (90+360)%360 = 90, and 360-90
                    // = 270, which falls in (225,315] and picks down. A rotation of 0 gives 360,
                    // which the >315 test maps to right. Ranges are half-open, so exactly 135
                    // counts as up.
                    if (body_rotation > 45 && body_rotation <= 135)
                    {
                        utm.SetStandardAnimation(a_shootup);
                    }
                    else if (body_rotation > 135 && body_rotation <= 225)
                    {
                        utm.SetStandardAnimation(a_shootleft);
                    }
                    else if (body_rotation > 225 && body_rotation <= 315)
                    {
                        utm.SetStandardAnimation(a_shootdown);
                    }
                    else if (body_rotation > 315 || body_rotation <= 45)
                    {
                        utm.SetStandardAnimation(a_shootright);
                    }
                }
                else
                {
                    if (body_rotation > 45 && body_rotation <= 135)
                    {
                        utm.SetStandardAnimation(a_standup);
                    }
                    else if (body_rotation > 135 && body_rotation <= 225)
                    {
                        utm.SetStandardAnimation(a_standleft);
                    }
                    else if (body_rotation > 225 && body_rotation <= 315)
                    {
                        utm.SetStandardAnimation(a_standdown);
                    }
                    else if (body_rotation > 315 || body_rotation <= 45)
                    {
                        utm.SetStandardAnimation(a_standright);
                    }
                }
            }
            else
            {
                // t_direction comes from the velocity, not the rotation, so the walk pose follows
                // actual movement even when the body faces elsewhere.
                if (t_direction > 45 && t_direction <= 135)
                {
                    // During a cast the aim is read from cast_angle rather than from the body,
                    // picking one of the four walk-and-shoot cycles for this walk direction.
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135)
                        {
                            utm.SetStandardAnimation(a_walkup_shootup);
                        }
                        else if (cast_angle > 135 && cast_angle <= 225)
                        {
                            utm.SetStandardAnimation(a_walkup_shootleft);
                        }
                        else if (cast_angle > 225 && cast_angle <= 315)
                        {
                            utm.SetStandardAnimation(a_walkup_shootdown);
                        }
                        else if (cast_angle > 315 || cast_angle <= 45)
                        {
                            utm.SetStandardAnimation(a_walkup_shootright);
                        }
                    }
                    else
                    {
                        utm.SetStandardAnimation(a_walkup);
                    }
                }
                else if (t_direction > 135 && t_direction <= 225)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135)
                        {
                            utm.SetStandardAnimation(a_walkleft_shootup);
                        }
                        else if (cast_angle > 135 && cast_angle <= 225)
                        {
                            utm.SetStandardAnimation(a_walkleft_shootleft);
                        }
                        else if (cast_angle > 225 && cast_angle <= 315)
                        {
                            utm.SetStandardAnimation(a_walkleft_shootdown);
                        }
                        else if (cast_angle > 315 || cast_angle <= 45)
                        {
                            utm.SetStandardAnimation(a_walkleft_shootright);
                        }
                    }
                    else
                    {
                        utm.SetStandardAnimation(a_walkleft);
                    }
                }
                else if (t_direction > 225 && t_direction <= 315)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135)
                        {
                            utm.SetStandardAnimation(a_walkdown_shootup);
                        }
                        else if (cast_angle > 135 && cast_angle <= 225)
                        {
                            utm.SetStandardAnimation(a_walkdown_shootleft);
                        }
                        else if (cast_angle > 225 && cast_angle <= 315)
                        {
                            utm.SetStandardAnimation(a_walkdown_shootdown);
                        }
                        else if (cast_angle > 315 || cast_angle <= 45)
                        {
                            utm.SetStandardAnimation(a_walkdown_shootright);
                        }
                    }
                    else
                    {
                        utm.SetStandardAnimation(a_walkdown);
                    }
                }
                else if (t_direction > 315 || t_direction <= 45)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135)
                        {
                            utm.SetStandardAnimation(a_walkright_shootup);
                        }
                        else if (cast_angle > 135 && cast_angle <= 225)
                        {
                            utm.SetStandardAnimation(a_walkright_shootleft);
                        }
                        else if (cast_angle > 225 && cast_angle <= 315)
                        {
                            utm.SetStandardAnimation(a_walkright_shootdown);
                        }
                        else if (cast_angle > 315 || cast_angle <= 45)
                        {
                            utm.SetStandardAnimation(a_walkright_shootright);
                        }
                    }
                    else
                    {
                        utm.SetStandardAnimation(a_walkright);
                    }
                }
                else
                {
                    // Reached only when t_direction fits none of the four ranges.
                    utm.SetStandardAnimation(texture_down);
                }
            }

            //set the animation speed based on body as a percentage of maximum movement
            if (body.LinearVelocity.Length() < 0.25f)
            {
                // Uses the same 0.25 threshold as the standing test, so a standing pose is frozen
                // rather than animated.
                utm.animations[utm.standard_animation].animation_speed = 0f;
            }
            else if (body.LinearVelocity.Length() < 30f)
            {
                // Speed scales linearly up to 30. At speed 15, 15/30 = 0.5 and Lerp(0, 0.5, 0.5)
                // gives 0.25. At 30 or faster it is capped at 0.5 below.
                utm.animations[utm.standard_animation].animation_speed = MathHelper.Lerp(0f, 0.5f, body.LinearVelocity.Length() / 30f);
            }
            else
            {
                utm.animations[utm.standard_animation].animation_speed = 0.5f;
            }
        }
        /// <summary>
        /// Records a cast. cast_time becomes the current game time, and cast_angle becomes the
        /// direction from the body's screen position, converted through the Camera, to the mouse
        /// cursor. The angle is flipped with the same 360 - ((a + 360) % 360) formula as
        /// body_rotation, e.g. a raw -90 gives 270 % 360 = 270, then 360 - 270 = 90.
        /// </summary>
        private void PlayerInsertCast()
        {
            cast_time = screen_source.time.gameTime;
            cast_angle = MathHelper.ToDegrees(uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(screen_source.Camera.ConvertWorldToScreen(body.Position),
                new Vector2(screen_source.ScreenManager._input.MouseState.X, screen_source.ScreenManager._input.MouseState.Y))));
            cast_angle = 360f - ((cast_angle + 360f) % 360f);
        }
        /// <summary>
        /// Installed as the on-hit texture hook. It chooses the hurt pose matching the body's
        /// facing with the same angle ranges as the standing poses and inserts it over the standard
        /// animation.
        /// </summary>
        private void PlayerInsertHurt()
        {
            //normalize my body rotation into degrees , right is 0, up is 90, left is 180, down is 270
            float body_rotation = 360f - ((MathHelper.ToDegrees(body.Rotation) + 360f) % 360f);

            if (body_rotation > 45 && body_rotation <= 135)
            {
                utm.InsertAnimation(texture_hurt_up);
            }
            else if (body_rotation > 135 && body_rotation <= 225)
            {
                utm.InsertAnimation(texture_hurt_left);
            }
            else if (body_rotation > 225 && body_rotation <= 315)
            {
                utm.InsertAnimation(texture_hurt_down);
            }
            else if (body_rotation > 315 || body_rotation <= 45)
            {
                utm.InsertAnimation(texture_hurt_right);
            }
            else
            {
                // Used only when body_rotation falls in none of the four ranges.
                utm.InsertAnimation(texture_down);
            }

            // Fixes the inserted hurt animation at speed 1, independent of the movement-based
            // speed the direction update gives the standard animation.
            utm.SetSpeed(utm.inserted_animation, 1f);
        }
    }
}    
