/*
 * Defines a bullet that dies on its first contact with a victim or a wall. If its hit leaves a
 * non-destructible victim marked for removal, it scatters soul shard pickups around the impact
 * point. The shard count is component 1 rounded, each shard lands at a random point within a
 * circle whose radius is component 2, and damage is component 0 times the cast's base damage
 * modifier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using UberLibrary;
using Runers;
using FarseerPhysics.Dynamics;
using Runers.Utilities;



namespace Runers.Objects.Spells
{
    class Spell_SoulBreach_Bullet : Bullet
    {
        int num_pickups;
        float radius;

        public Spell_SoulBreach_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(179, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The force is applied when the bullet is finalized, not in this constructor.
            this.apply_force_when_finalized = true;
            num_pickups = uber_Misc.Round(GetComponent(spell_source, 1));
            radius = GetComponent(spell_source, 2);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable other = (Updatable)b.Body.UserData;
                // Shards are only considered when OnHit returns true.
                if (other.OnHit(this))
                {
                    // The victim being marked for removal right after the hit is the condition for
                    // dropping shards; destructibles never drop them.
                    if (other.remove_me && other.updatable_type != UpdatableType.Destructible)
                    {
                        // A count that rounds to 0 or less spawns no shards.
                        for (int i = 0; i < num_pickups; i++)
                        {
                            Pickup_SoulShard sh = new Pickup_SoulShard(screen_source, -1);
                            sh.CreatePhysicalObject();
                            // Each shard gets its own random point within radius of the bullet's
                            // position.
                            sh.body.Position = uber_Misc.RandomPointInCircle(body.Position, radius);

                            screen_source.objects.Add(sh);
                        }
                    }
                }
                // The bullet dies after any victim contact, whether or not OnHit returned true.
                Die(false);
                return true;
            }
            else if (StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;
            }
            else { return false; }
        }
    }
}
