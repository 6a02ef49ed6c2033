/*
 * Runs a bullet of type 60 whose extra effects are set by three separate rolls at construction.
 * Each roll is RandomIntBetween(0, 99) plus component 1 truncated to an int. On a victim hit it
 * may also buff the caster's owner, and on a victim or wall contact it may stun everything within
 * radius 5 before dying. Damage is component 0 times the cast's base damage modifier.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;

namespace Runers.Objects.Spells
{
    //bullet
    class Spell_Reverberation_Bullet : Bullet
    {
        bool aoe_stun = false, owner_stun = false;
        int result;
        public Spell_Reverberation_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(60, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            // With component 1 of 10.7, truncated to 10, a roll of 62 gives a result of 72.
            result = Globals.RandomIntBetween(0, 99) + (int)GetComponent(spell_source, 1);
            // The area stun needs a separate roll above 95, and the owner stun needs one above 90.
            if (Globals.RandomIntBetween(0, 99) + (int)GetComponent(spell_source, 1) > 95)
                aoe_stun = true;
            if (Globals.RandomIntBetween(0, 99) + (int)GetComponent(spell_source, 1) > 90)
                owner_stun = true;
        }


        #region post-setup changes
        public override void FinalizeSetup()
        {
            // A result above 70, as with 72, adds the Reverberation buff to the on-hit effects
            // before base.FinalizeSetup runs.
            if (result > 70)
                applies_on_hit.Add(new Buffs.Spell_Reverberation_Buff(this));
            base.FinalizeSetup();

        }
        #endregion post-setup changes

        #region bullet performance changes
        public override float GetCurrentBulletDamage() { return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier; }
        #endregion bullet performance changes

        #region collision
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            bool collided = false;

            // Contacts after the body is cleaned or the bullet removed are ignored and not
            // resolved.
            if (body == null || remove_me)
                return false;


            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                // With the owner stun, the on-hit list gets a new Reverberation buff only if it is
                // empty, and the list is then applied to the spell's own owner.
                if (owner_stun && spell_source.owner != null)
                {
                    Buffs.Spell_Reverberation_Buff dd = new Buffs.Spell_Reverberation_Buff(this);
                    if (applies_on_hit.Count == 0)
                        applies_on_hit.Add(dd);
                    uber_Misc.ApplyBuffs(spell_source.owner, this, BuffSourceList.AppliesOnHit);
                    screen_source.PlaySEMSoundEffect(spell_source.owner.body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);

                }
                collided = true;
            }
            else if (StandardBulletCollisionWallCheck(b))
                collided = true;


            // Wall contacts trigger the area stun too, not only victim hits.
            if (collided && aoe_stun)
            {
                uber_Misc.AOEHit(screen_source, this, body.Position, 5, new uber_Misc.AOEFunction(PerformAOE), GetPotentialEntityVictimTypes());
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
                screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels);
            }


            // Any resolved contact kills the bullet; returning false for other contacts lets it
            // pass through them.
            if(collided)
                Die();
            return collided;
        }

        /// <summary>
        /// Applies the on-hit list to each target in the area that is not removed and still has a
        /// body; a buff is created only when the list is empty, and otherwise the existing entries
        /// are used.
        /// </summary>
        public void PerformAOE(Updatable source, Updatable target)
        {
            if (!target.remove_me && target.body != null)
            {
                Buffs.Spell_Reverberation_Buff dd = new Buffs.Spell_Reverberation_Buff(this);
                if (applies_on_hit.Count == 0)
                    applies_on_hit.Add(dd);
                uber_Misc.ApplyBuffs(target, this, BuffSourceList.AppliesOnHit);
            }
        }
        #endregion collision

        #region update
        #endregion update

        #region draw
        #endregion draw
    }
}
