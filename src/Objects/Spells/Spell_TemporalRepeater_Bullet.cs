/*
 * Defines a chaining bullet. When it strikes a victim, it spawns a new bullet on a circle around
 * that victim, aimed at the victim's centre, then hits the victim and dies. Each child carries one
 * fewer remaining bullet and half the duration, so the chain ends when the count reaches zero.
 * Hitting a wall ends a bullet without spawning anything.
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
    class Spell_TemporalRepeater_Bullet : Bullet
    {
        /// <summary>
        /// The number of further generations this bullet can still spawn; it is read from component
        /// 1 and overwritten for each child.
        /// </summary>
        public int bullets_remaining;
        float radius;

        public Spell_TemporalRepeater_Bullet(Spell spell_source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(169, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            
            this.apply_force_when_finalized = true;
            bullets_remaining = uber_Misc.Round(GetComponent(spell_source, 1));
            radius = GetComponent(spell_source, 2);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Contacts that arrive after the bullet is marked for removal are ignored.
            if (remove_me) { return false; }
            else if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable other = (Updatable)b.Body.UserData;
                // A victim without a body is skipped without dying, since the spawn point needs
                // its position.
                if (other.body == null) { return false; }

                // Damage against destructibles drops to a quarter before OnHit uses it; only this
                // bullet's field changes, and the bullet dies right after.
                if (other.updatable_type == UpdatableType.Destructible) { damage /= 4f; }

                // The next bullet is spawned before the hit, using the victim's position while its
                // body is known to exist.
                MakeNewBullet(other.body.Position);

                other.OnHit(this);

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

        void MakeNewBullet(Vector2 origin)
        {
            // No spawn once the count reaches 0; e.g. a first bullet with 3 gives children with 2,
            // 1 and 0, so at most three extra bullets follow.
            if (bullets_remaining > 0 && !remove_me)
            {
                // The spawn point lies on the circle's edge, and the new bullet's direction points
                // from there back to origin.
                Vector2 pos = uber_Misc.RandomPointOnCircle(origin, radius);

                Spell_TemporalRepeater_Bullet b = new Spell_TemporalRepeater_Bullet(this.spell_source, pos, uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(pos, origin)), -1, null);
                // The constructor has just read the count and radius from components; overwriting
                // them makes the chain count down from the first bullet's values.
                b.radius = this.radius;
                b.bullets_remaining = this.bullets_remaining - 1;
                // The duration halves at each generation, e.g. 4, then 2, then 1.
                b.duration /= 2;
                b.FinalizeSetup();

                spell_source.bullets.Add(b);

                screen_source.PlaySEMSoundEffect(b.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            }
        }
    }
}
