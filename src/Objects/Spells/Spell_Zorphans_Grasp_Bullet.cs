/*
 * A physical bullet, on collision category 11, that plays its fire sound when built and carries a
 * buff to apply on hit. When it strikes a victim that accepts the hit, it clears the victim's
 * motion and applies a force using a vector between the victim and the caster. The strength is a
 * fixed multiplier times the bullet's density. The bullet dies on any victim contact, whether the
 * hit took or not. It also dies on a wall contact.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Zorphans_Grasp_Bullet : Bullet
    {
        /// <summary>
        /// This multiplier scales bullet density into force, so a density of 2 gives a force of
        /// 1500.
        /// </summary>
        const float FORCE_PUSH_MULTIPLIER = 750f;

        public Spell_Zorphans_Grasp_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ZorphansGraspBullet, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Zorphans_Grasp_Bullet_Buff(this));
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override void FinalizeSetup()
        {
            base.FinalizeSetup();
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (body == null || remove_me == true)
                return false;

            //Bullet Checks
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable hit = ((Updatable)b.Body.UserData);
                // The force is applied only when OnHit accepts the hit. The bullet dies in either
                // case.
                if (((Updatable)b.Body.UserData).OnHit(this))
                {
                    if (hit.body != null)
                    {
                        // Clearing velocity first means the push replaces the victim's current
                        // motion instead of adding to it.
                        hit.body.ResetDynamics();
                        // The vector comes from the victim's position and the caster's body
                        // position, so the caster must still have a body.
                        hit.ApplyForce(uber_Misc.GetVectorToVector(hit.body.Position,spell_source.owner.body.Position),FORCE_PUSH_MULTIPLIER * GetCurrentBulletDensity());
                    }
                }
                Die(false);
            }
            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
            }

            // This returns false whether or not anything was hit.
            return false;
        }
    }
}
