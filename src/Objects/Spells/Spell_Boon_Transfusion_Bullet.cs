/*
 * An instant beam that steals one positive buff from an enemy and gives it to the caster. The
 * constructor fixes the direction and starts the ray at the caster's body. FinalizeSetup casts a
 * ray as long as component 0 and sends any hit fixture to RayCollisionEvent. Draw adds a lightning
 * beam once and then marks the bullet for removal and cleans its body. Die and Update do nothing,
 * so the bullet stays until its first Draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Boon_Transfusion_Bullet:Bullet
    {
        /// <summary>
        /// Start and end of the ray cast in FinalizeSetup, in physics world units.
        /// </summary>
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;

        /// <summary>
        /// Filled by the ray cast; target_fixture stays null when nothing is hit.
        /// </summary>
        private Fixture target_fixture;
        private Vector2 target_point;

        public Spell_Boon_Transfusion_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(87, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            // Taken at construction, so the beam starts where the caster stood when the spell was
            // cast.
            rayOrigin = source.owner.body.Position;
        }

        public override void FinalizeSetup()
        {
            // Direction scaled by component 0; with direction (1,0) and a component of 10, the ray
            // ends 10 units to the right of the origin.
            rayDestination = rayOrigin + Vector2.Multiply(direction, GetComponent(spell_source, 0));
            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

            // With no hit, the beam is drawn to the end of the ray.
            if(target_fixture != null)
            {
                RayCollisionEvent(target_fixture, target_point);
            }

            base.FinalizeSetup();
        }

		public override float GetCurrentBulletDamage()
		{
			// Component 2 times the cast's damage modifier; 8 and 1.5 give 12.
			return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier;
		}

        public override void Die(bool expired)
        {
            //Don't die
        }
    
        public override bool RayCollisionEvent(Fixture b, Vector2 hit_point)
        {
            // A direct cast, so the hit body's UserData must be an Updatable.
            Updatable target = (Updatable)b.Body.UserData;
            if  (
                    (shooter_category == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4) ||
					(shooter_category == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2)
                )
            {
                //Get a positive buff from the target
                List<Buff> buffs = target.buffs.Where(buff => buff.buff_data.buffType == BuffType.Buff).ToList();
				
				// With no positive buffs on the target, nothing is taken.
				if(buffs.Count > 0)
				{
					int c = Globals.RandomInt(buffs.Count);
					// The buff is removed by its index in the target's full list, not in the
					// filtered copy.
					target.RemoveBuff(target.buffs.IndexOf(buffs[c]));
					// The list holds the stolen buff only for this one ApplyBuffs call and is
					// cleared right after, so no buff from an earlier steal is applied again.
					spell_source.applies_on_caster.Add(buffs[c]);
					uber_Misc.ApplyBuffs(spell_source.owner, spell_source, BuffSourceList.AppliesToCaster);
					spell_source.applies_on_caster.Clear();
				}
            }

            return base.RayCollisionEvent(b, hit_point);
        }

        public override void Draw(RunersTime time)
        {
            // Stops a second beam from being added in the frames before removal.
            if(remove_me)
            {
                return;
            }

            // The beam runs from the ray origin to target_point and is handed to the screen's
            // object list, which draws it from then on.
            LightningDrawer ld = new LightningDrawer(screen_source, true, true);
            ld.AddBeam(rayOrigin, target_point, 1, 0, 3, Color.CadetBlue, 255, 20);
            screen_source.objects.Add(ld);

			remove_me = true;
			CleanBody();
		}

        public override void Update(RunersTime time)
        {
        }
	}
}
