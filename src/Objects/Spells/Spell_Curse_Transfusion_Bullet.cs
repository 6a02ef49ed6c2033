/*
 * Instant beam. It casts a ray from the owner's position along the firing direction, with a length
 * taken from spell component 0. If the ray strikes a body in an opposing collision category, one
 * random debuff is moved from the caster onto that target. The bullet has no body of its own and
 * does nothing in Update or Die. Its damage is component 2 times the base damage modifier. The
 * first Draw adds a maroon lightning beam to the screen and then marks the bullet for removal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;

using ProjectMercury;

using UberLibrary;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Curse_Transfusion_Bullet : Bullet
    {
        /// <summary>
        /// rayOrigin is captured in the constructor, so the beam starts where the owner stood at
        /// that moment.
        /// </summary>
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;
        /// <summary>
        /// target_fixture and target_point are filled in by RayCast with the fixture struck and the
        /// contact point.
        /// </summary>
        private Fixture target_fixture;
        private Vector2 target_point;

        public Spell_Curse_Transfusion_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.CurseTransfusionBullet, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            this.rayOrigin = source.owner.body.Position;
        }

        public override void FinalizeSetup()
        {
            // Example: direction (1,0), component 0 of 8 and origin (2,3) give a destination of
            // (10,3).
            rayDestination = rayOrigin + Vector2.Multiply(this.direction, GetComponent(spell_source, 0));
            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
            // The collision handler is only invoked when a fixture was found. The base
            // FinalizeSetup runs either way.
            if (target_fixture != null)
            {
                RayCollisionEvent(target_fixture, target_point);
            }
            base.FinalizeSetup();
        }

        public override float GetCurrentBulletDamage()
        {
            return (GetComponent(this.spell_source, 2) * spell_cast_data.base_damage_modifier);
        }

        public override void Die(bool expired)
        {
        }

        public override bool RayCollisionEvent(Fixture b, Vector2 hit_point)
        {
            // The struck body's UserData is cast straight to Updatable, so any body the ray can
            // reach must carry one.
            Updatable ent = (Updatable)b.Body.UserData;
            // Only Cat4 or Cat2 bodies that differ from the shooter's own category count as
            // targets. A Cat4 shooter therefore only transfers onto Cat2 bodies, and the reverse
            // holds for a Cat2 shooter.
            if ((this.shooter_category != Category.Cat4 && b.Body.CollisionCategories == Category.Cat4) || (this.shooter_category != Category.Cat2 && b.Body.CollisionCategories == Category.Cat2))
            {
                // This is a snapshot list, so removing the buff from owner.buffs below leaves it
                // intact.
                List<Buff> t = spell_source.owner.buffs.Where(buff => buff.buff_data.buffType == Enums.BuffType.Debuff).ToList();
                if (t.Count > 0)
                {
                    int selected_index = Globals.RandomInt(t.Count);
                    // The chosen buff object is removed from the owner by its index. It is then
                    // placed in applies_on_enemy only for the duration of the ApplyBuffs call, and
                    // cleared so no entry carries over to later casts.
                    spell_source.owner.RemoveBuff(spell_source.owner.buffs.IndexOf(t[selected_index]));
                    this.spell_source.applies_on_enemy.Add(t[selected_index]);
                    uber_Misc.ApplyBuffs(ent, this.spell_source, Enums.BuffSourceList.AppliesOnHit);
                    this.spell_source.applies_on_enemy.Clear();
                }
            }
            return base.RayCollisionEvent(b, hit_point);
        }

        public override void Draw(RunersTime time)
        {
            if (!remove_me)
            {
                // Draw laser
                LightningDrawer criss = new LightningDrawer(screen_source, true, true);
                criss.AddBeam(rayOrigin, target_point, 1.0f, 0, 3, Color.Maroon, 255, 20);
                screen_source.objects.Add(criss);
                // The beam is added once and the bullet removes itself in its first draw;
                // if nothing was hit, RayCast has set target_point to the ray's end.
                this.remove_me = true;
                CleanBody();
            }
        }

        public override void Update(RunersTime time)
        {
        }
    }
}
