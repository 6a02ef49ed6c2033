/*
 * Defines the elastic sparkle bullet, a projectile tied to its caster by a spring. The constructor
 * builds a second, non-colliding body at the owner and joins it to the bullet with a soft distance
 * joint. Update keeps that anchor on the owner each step, and Die, RemoveCallback and the removal
 * branch of Update each release it.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using Runers.Utilities;

using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects.Spells
{
    class Spell_ElasticSparkle_Bullet : Bullet
    {
        private Body mega_body;

        public Spell_ElasticSparkle_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ElasticSparkleBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            mega_body = BodyFactory.CreateCircle(screen_source.World,
                        current_bullet_size, 100.0f);
            mega_body.IsStatic = false;
            // Category 0 keeps the anchor out of all collisions, so it acts on the bullet only
            // through the joint.
            mega_body.CollisionCategories = 0;
            mega_body.FixedRotation = true;

            Vector2 newPos = spell_source.owner.body.Position;
            mega_body.SetTransformIgnoreContacts(ref newPos, 0);

            DistanceJoint joint = new DistanceJoint(body, mega_body, Vector2.Zero, Vector2.Zero);
            // A low frequency and light damping make the tether stretch and bounce instead of
            // holding rigid.
            joint.Frequency = 0.55f;
            joint.DampingRatio = 0.15f;

            screen_source.World.AddJoint(joint);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            // Lifetime is a multiple of the spell's bullet duration: component 1 of 1.5 on a
            // duration of 4 gives 6.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }

        public override void Die(bool expired)
        {
            // Returning early once removed keeps the anchor from being released, and base Die from
            // being called, a second time.
            if (remove_me)
                return;

            CleanBody(ref mega_body);
            base.Die(expired);
        }

        public override void RemoveCallback()
        {
            CleanBody(ref mega_body);
        }

        public override void Update(Utilities.RunersTime time)
        {
            if (remove_me)
            {
                CleanBody(ref mega_body);
                CleanBody();
            }
            else
            {
                base.Update(time);

                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    Vector2 newPos = spell_source.owner.body.Position;

                    if (mega_body != null)
                    {
                        mega_body.SetTransformIgnoreContacts(ref newPos, 0);
                    }
                }
            }
        }
    }
}
