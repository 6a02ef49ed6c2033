/*
 * Defines a bullet that, when it hits a valid victim, chains to every opposing object within
 * sap_radius. Each of those objects except the victim gets the crowd-crasher buff and a lightning
 * beam, and a lightning circle marks the radius. The direct victim then takes damage raised by
 * damage_multiplier for each extra object. sap_radius and damage_multiplier are read once from the
 * spell's components 0 and 1. applies_on_hit is filled with only the crowd buff while the chain
 * runs and is emptied again before the victim is hit.
 */
namespace Runers.Objects.Spells
{
    using FarseerPhysics.Dynamics;
    using FarseerPhysics.Dynamics.Contacts;
    using Krypton.Lights;
    using Microsoft.Xna.Framework;
    using Runers.Objects.Buffs;
    using Runers.Utilities;
    using System.Collections.Generic;

    internal class Spell_CrowdCrasher_Bullet : Bullet
    {
        private float damage_multiplier;
        private float sap_radius;

        public Spell_CrowdCrasher_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(0x52, unique_id_override, spell_source, cast_data)
        {
            base.CreateStandardBody(Category.Cat3);
            base.SetBodyPosition();
            base.SetDirectionRotationStandard(direction_radians);
            base.screen_source.PlaySEMSoundEffect(base.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            this.apply_force_when_finalized = true;
            this.sap_radius = base.GetComponent(spell_source, 0);
            this.damage_multiplier = base.GetComponent(spell_source, 1);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // A bullet that is already removed or has no body ignores further contacts.
            if (this.remove_me || (base.body == null))
            {
                return false;
            }
            if (base.StandardBulletCollisionVictimCheck(b))
            {
                float damage = this.damage;
                // A shooter in Cat2 targets enemies; any other category targets players.
                UpdatableType updatable_type = (base.shooter_category == Category.Cat2) ? UpdatableType.Enemy : UpdatableType.Player;
                // Range is measured from the bullet's position in physics units, and the direct
                // victim is included if it lies inside.
                List<Updatable> list = base.screen_source.current_room.GetAllObjects(updatable_type).FindAll(u => Vector2.Distance(u.body.Position, this.body.Position) < this.sap_radius);
                // Clearing first means ApplyBuffs with AppliesOnHit gives only the crowd-crasher
                // buff.
                base.applies_on_hit.Clear();
                base.applies_on_hit.Add(new Spell_CrowdCrasher_Buff(this));
                foreach (Updatable local2 in list)
                {
                    // The direct victim is skipped here and gets no beam; it is hit through OnHit
                    // below.
                    if (local2.unique_instance_id != ((Updatable) b.Body.UserData).unique_instance_id)
                    {
                        LightningDrawer item = new LightningDrawer(base.screen_source, true, true);
                        item.AddBeam(local2.body.Position, base.body.Position, 5f, 2f, 2, Color.Yellow, 120, 9);
                        base.screen_source.objects.Add(item);
                        UberLibrary.uber_Misc.ApplyBuffs(local2, this, Enums.BuffSourceList.AppliesOnHit);
                    }
                }
                LightningDrawer drawer2 = new LightningDrawer(base.screen_source, true, true);
                drawer2.AddCircle(base.body.Position, this.sap_radius, 2, Color.Yellow, 80, 4);
                base.screen_source.objects.Add(drawer2);
                // Emptied again so that applies_on_hit is empty when OnHit runs.
                base.applies_on_hit.Clear();
                // Extras are the objects in range other than the direct victim. For
                // example, 10 damage with multiplier 0.5 and 3 in range gives 10 + 5 × 2 = 20. An
                // empty list gives no bonus.
                damage += (damage * this.damage_multiplier) * list.FindAll(u => u.unique_instance_id != ((Updatable) b.Body.UserData).unique_instance_id).Count;
                float num2 = damage;
                // The boosted damage is set on the bullet before it is passed to OnHit.
                base.damage = damage;
                ((Updatable) b.Body.UserData).OnHit(this);
                base.damage = num2;
                // The bullet dies after its first victim, so it never hits twice.
                base.Die(false);
                return true;
            }
            // A wall hit ends the bullet with no chain and no damage.
            if (base.StandardBulletCollisionWallCheck(b, false))
            {
                base.Die(false);
                return true;
            }
            // Any other contact is not handled here.
            return false;
        }
    }
}
