/*
 * Fires a bullet for spell data 79 that, on striking an enemy-side or player-side body, tries to
 * link the victim to a second unit of the pool type. With a partner, both units take half damage
 * and a layered beam is drawn between them. Without one, the victim alone takes 75 percent. Bodies
 * in category 9 take a full hit. Category 1 or All bodies only end the bullet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_SinisterBonds_Bullet : Bullet
    {
        public Spell_SinisterBonds_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(79, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is component 0 scaled by the cast's base damage modifier.
            return (GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // This branch handles a body in category 4 or 2 whose category differs from the
            // shooter's own.
            if ((shooter_category != Category.Cat4 && b.Body.CollisionCategories == Category.Cat4) || (shooter_category != Category.Cat2 && b.Body.CollisionCategories == Category.Cat2))
            {
                Updatable target_updatable = ((Updatable)b.Body.UserData);
                Updatable second_target = null;
                // A shooter in category 2 draws partners from enemies, and any other shooter draws
                // them from players.
                UpdatableType pool_target_type = (shooter_category == Category.Cat2) ? UpdatableType.Enemy : UpdatableType.Player;
                List<Updatable> available_targets = screen_source.current_room.GetAllObjects(pool_target_type);
                // The pool needs at least two members, so that one remains after the victim is
                // removed when the victim is in it.
                if (available_targets.Count >= 2)
                {
                    available_targets.Remove(target_updatable);
                    if (pool_target_type == UpdatableType.Enemy)
                    {
                        // For enemies, the list is sorted by current_hp/max_hp in descending
                        // order, so index 0 holds the highest ratio.
                        available_targets.Sort((aa, bb) => ((((aa as Enemy).current_hp / (aa as Enemy).max_hp) > ((bb as Enemy).current_hp / (bb as Enemy).max_hp)) ? -1 : ((((aa as Enemy).current_hp / (aa as Enemy).max_hp) < ((bb as Enemy).current_hp / (bb as Enemy).max_hp)) ? 1 : 0)));
                    }
                    int chosen = Globals.RandomInt(available_targets.Count);
                    // The bonus is the rounded component 2 integer-divided by 10, minus 5. A
                    // component of 80 gives 3, and a component of 20 gives -3.
                    int bonus = uber_Misc.Round(GetComponent(spell_source, 2)) / 10 - 5;                    
                    // Subtracting the bonus moves the random pick toward the start of the list,
                    // which holds the highest ratio in the enemy case. For example, a pick of 1
                    // with a bonus of 3 clamps to 0.
                    chosen = uber_Misc.ClampInt(chosen - bonus, 0, available_targets.Count - 1);
                    second_target = available_targets[chosen];
                }
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, target_updatable.MyPositionInPixels);
                if (second_target != null)
                {
                    // Multiple hits are switched on only for the paired OnHit calls below and
                    // switched off again afterwards.
                    bullet_data.can_hit_multiple_times = true;
                    // Damage is halved before either hit, so each of the two units takes 50
                    // percent.
                    damage *= .5f;
                    screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, second_target.MyPositionInPixels);
                    LightningDrawer temp = new LightningDrawer(screen_source, true, true);
                    // Four beams are stacked between the same two points in black, red, black and
                    // maroon.
                    temp.AddBeam(target_updatable.body.Position, second_target.body.Position, 5, 3, 2, Color.Black, 255, 10);
                    temp.AddBeam(target_updatable.body.Position, second_target.body.Position, 5, 2, 1, Color.Red, 205, 10);
                    temp.AddBeam(target_updatable.body.Position, second_target.body.Position, 5, 3, 1, Color.Black, 255, 10);
                    temp.AddBeam(target_updatable.body.Position, second_target.body.Position, 5, 2, 1, Color.Maroon, 255, 10);
                    screen_source.objects.Add(temp);
                    target_updatable.OnHit(this);
                    second_target.OnHit(this);
                    bullet_data.can_hit_multiple_times = false;
                }
                else
                {
                    // With no partner found, the single victim takes 75 percent damage.
                    damage *= .75f;
                    target_updatable.OnHit(this);
                }
                Die(false);
                return true;
            }
            else if (b.Body.CollisionCategories == Category.Cat9)
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                Die(false);
                return true;
            }
            else if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.All)
            {
                Die(false);
                return true;
            }

            return false;
        }
    }
}
