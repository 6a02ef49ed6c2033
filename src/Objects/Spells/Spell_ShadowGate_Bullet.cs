/*
 * A projectile that teleports its caster. When it dies from a hit rather than expiring, the owner
 * is moved to the bullet's position. Enemies within the radius then get the shadow gate buff
 * through an area hit, and a black circle with five random beams is drawn. Its speed, damage and
 * duration come from the source spell's components.
 */
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using FarseerPhysics.SamplesFramework;
using UberLibrary; 
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_ShadowGate_Bullet : Bullet
    {
        private float radius = 4; //remeber radius is larger than visual radius. cover more area than needed, players won't mind

        public Spell_ShadowGate_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(132, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
        public override float GetCurrentBulletDamage()
        {
            // Damage is component 1 scaled by the cast's damage modifier.
            return GetComponent(spell_source, 1)*spell_cast_data.base_damage_modifier;
        }
        public override float GetCurrentBulletSpeed()
        {
            // Speed is component 0 times the cast's bullet speed.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_speed;
        }
        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 3) * spell_source.GetCurrentBulletDuration(); //3 is bullet duration before modifier
        }
        public override void Die(bool expired)
        {
            // The remove_me check stops a second Die call from teleporting or applying the area
            // effect twice.
            if (!remove_me)
            {
                // An expired bullet, a missing owner or body, or a missing bullet body skips the
                // teleport and area effect, but the bullet is still removed.
                if (!expired && spell_source.owner != null && spell_source.owner.body != null && body != null)
                {
                    spell_source.owner.body.Position = body.Position;
                    // The buff is added just before AOEHit, so PerformAOE's on-hit application
                    // includes it.
                    applies_on_hit.Add(new Spell_ShadowGate_Buff(this));
                    uber_Misc.AOEHit(screen_source, this, body.Position, radius, PerformAOE, GetPotentialEntityVictimTypes());
                    LightningDrawer f = new LightningDrawer(screen_source);
                    f.AddCircle(body.Position, radius, 1, Color.Black, 128, 25);

                    // Five beams run from the centre to random points on the radius, on top of the
                    // circle drawn above.
                    for (int i = 0; i < 5; i++)
                        f.AddBeam(body.Position, uber_Misc.RandomPointOnCircle(body.Position, radius), 4, 2, 1, Color.Black, 255, 20);
                    screen_source.objects.Add(f);
                }
                // Base Die runs on both paths, inside the remove_me guard.
                base.Die(expired);
            }
        }
        /// <summary>
        /// Called by AOEHit for each victim in range. It applies this bullet's on-hit buffs.
        /// </summary>
        public void PerformAOE(Updatable source, Updatable target)
        {
            uber_Misc.ApplyBuffs(target,this, BuffSourceList.AppliesOnHit);
        }
    }
}
