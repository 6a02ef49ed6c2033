/*
 * A bullet tied to its caster by a spring. A second, non-colliding body is moved onto the owner's
 * position every update and linked to the bullet by a distance joint, so the ball swings around
 * the caster. A particle beam is drawn between them. Damage and density come from spell
 * components, and the extra body is cleaned up on death or removal. If the owner is lost, the
 * bullet dies.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_BallAndChain_Bullet : Bullet
    {
        /* 
        * 0 = native_power
        * 1 = ball_density
        */
        Body mega_body;

        public Spell_BallAndChain_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.BallAndChainBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            //Link to mega_body
            mega_body = BodyFactory.CreateCircle(screen_source.World, current_bullet_size, 100);
            mega_body.IsStatic = false;
            mega_body.CollisionCategories = Category.None;
            mega_body.FixedRotation = true;
            Vector2 p = spell_source.owner.body.Position;
            mega_body.SetTransformIgnoreContacts(ref p, 0);
            // The joint anchors at both body centres with length 4. Frequency 2 and damping ratio
            // 0.2 make it springy rather than rigid.
            DistanceJoint d = new DistanceJoint(body, mega_body, Vector2.Zero, Vector2.Zero);
            d.DampingRatio = 0.2f;
            d.Frequency = 2;
            d.Length = 4;
            // Linear damping slows the ball so the spring can pull it back instead of letting it
            // fly off.
            body.LinearDamping = 2;
            screen_source.World.AddJoint(d);
        }

        public override float GetCurrentBulletDamage()
        {

            // Component 0 is native_power, scaled by the cast's damage modifier.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDensity()
        {

            // Component 1 is ball_density, scaled by the cast's density value.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_density;
        }

        public override void Die(bool expired)
        {
            // A second call after removal returns early, so the anchor is only cleaned once
            // through this path.
            if (remove_me) { return; }
            CleanBody(ref mega_body);
            base.Die(expired);
        }

        /// <summary>
        /// Removal that does not go through Die still has to free the anchor body.
        /// </summary>
        public override void RemoveCallback()
        {
            CleanBody(ref mega_body);
        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            //Keeping the link alive.
            if (!this.remove_me)
            {
                // Each update snaps the anchor to the owner and draws the chain beam from the
                // owner to the ball.
                if (spell_source.owner != null)
                {
                    Vector2 p = spell_source.owner.body.Position;
                    mega_body.SetTransformIgnoreContacts(ref p, 0);
                    LightningDrawer.TriggerParticleBeam(p, body.Position, 10, 0, spell_source.particle_trail2, screen_source);
                }
                else
                {
                    // With no owner there is nothing to hold the chain, so the bullet dies as
                    // expired.
                    Die(true);
                }
            }

        }
    }
}    
