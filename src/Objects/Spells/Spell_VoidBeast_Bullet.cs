/*
 * Defines a bullet tethered to its caster by a spring joint that hunts the room's potential
 * victims one at a time. The constructor sets up a three-frame reverse-looping animation, the body
 * and the joint, and fills a shuffled target list. Update aims path point 0 at the front target
 * and pulls the owner halfway in when the two are more than 10 units apart. It kills the bullet
 * when the targets, the owner or the duration run out. Collisions mark victims without stopping
 * the bullet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Microsoft.Xna.Framework.Content;
using ProjectMercury.Renderers;
using ProjectMercury;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics.Joints;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_VoidBeast_Bullet : Bullet
    {
        #region Private Members
        /// <summary>
        /// Shuffled queue of candidates; the front entry is the current target, and entries leave
        /// the queue when they are hit or removed.
        /// </summary>
        List<Updatable> target_list;
        List<Updatable> victim_list;
        uber_TextureManager utm;
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_VoidBeast_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(196, unique_id_override, source, cast_data)
        {
            target_list = new List<Updatable>();
            victim_list = new List<Updatable>();
            utm = new uber_TextureManager();
            utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/void_beast", 60, 20, 2, 3, new Point[] {
                new Point(0, 0), new Point(0, 1), new Point(0, 2) });
            utm.SetSpeed(0, 0.5f);
            utm.SetScale(0, 1.5f);
            // Frames (0,0) to (0,2) play at speed 0.5 and scale 1.5 and loop with Reverse
            // behavior.
            utm.animations[0].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.SetStandardAnimation(0);
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // Both anchors sit at the local origins of the bullet and owner bodies.
            DistanceJoint joint_3 = new DistanceJoint(body, spell_source.owner.body, new Vector2(0f, 0f),
                 new Vector2(0f, 0f));
            joint_3.Frequency = GetComponent(spell_source, 2);
            joint_3.Frequency = 1.4f;
            // A Frequency of 1.4 with a DampingRatio of 0.001 makes the distance joint a soft,
            // nearly undamped spring rather than a rigid link.
            joint_3.DampingRatio = 0.001f;
            screen_source.World.AddJoint(joint_3);
            // Targets are gathered once, at construction, from the current room, so objects that
            // appear later are never chased.
            target_list.AddRange(screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes()));
            uber_Misc.ShuffleList(ref target_list);
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
        public override float GetCurrentBulletSpeed()
        {
            if (spell_source.owner.updatable_type != UpdatableType.Player)
            {
                // Non-player owners are capped at 100, so a computed 120 becomes 100; players keep
                // the full value.
                return Math.Min(GetComponent(spell_source, 0) * spell_cast_data.bullet_speed, 100);
            }
            else
            {
                return GetComponent(spell_source, 0) * spell_cast_data.bullet_speed;
            }
            
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Only Entity victims are recorded and hit; any other victim is ignored.
                Entity temp = b.Body.UserData as Entity;
                if (temp != null)
                {
                    victim_list.Add(temp);
                    target_list.Remove(temp);
                    if (temp.OnHit(this))
                    {
                        this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire2, this.spell_source.s_fire2_volume, this.spell_source.s_fire2_cooldown);
                    }
                }
            }
            // Returns false on every path and never calls Die here, so a hit does not end the
            // bullet.
            return false;
        }
        public override void Draw(RunersTime time)
        {
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
            Color sprite_color = Color.White;
            utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, sprite_color, 0f, SpriteEffects.None, 0f, 1f);
            screen_source.ScreenManager.SpriteBatch.End();
        }
        public override void Update(RunersTime time)
        {
            utm.Update();
            // Only removed entries at the front are pruned; deeper ones are dropped once they
            // reach the front.
            while (target_list.Count > 0 && target_list[0].remove_me)
            {
                target_list.RemoveAt(0);
            }
            if (target_list.Count > 0 && spell_source.owner != null && spell_source.owner.body != null)
            {
                if (path_points.Count > 0)
                {
                    // Path point 0 is moved to the target's current position on every update.
                    path_points[0].position = target_list[0].body.Position;
                }
                else
                {
                    AddPathPoint(target_list[0].body.Position.X, target_list[0].body.Position.Y, 1f);
                }
                
                if (Vector2.Distance(spell_source.owner.body.Position, body.Position) > 10)
                {
                    // For example, with the owner at (0,0) and the bullet at (12,0), 12 > 10, so
                    // the owner jumps to (6,0).
                    spell_source.owner.body.Position = (spell_source.owner.body.Position + body.Position) / 2;
                }
            }
            else
            {
                Die(false);
            }
            // Duration expiry is checked only once fire_time has been set.
            if (fire_time != TimeSpan.Zero && uber_Misc.has_time_expired(duration, fire_time, time))
            {
                Die(false);
            }
            base.Update(time);
        }
        #endregion
    }
}
