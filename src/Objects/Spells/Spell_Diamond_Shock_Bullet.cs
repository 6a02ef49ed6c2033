/*
 * Defines a diamond shock beam bullet tied to its caster. The constructor stores the beam's ends
 * as offsets from the owner, so each RayCast re-aims the beam from the owner's current position,
 * fires the collision event on a hit and plays the fire sound. Draw either draws a buffered line
 * or spawns a one-shot lightning drawer to the last hit point and removes the bullet.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Diamond_Shock_Bullet : Bullet
    {
        private Fixture target_fixture = null;
        private Vector2 target_point;
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;

        public Spell_Diamond_Shock_Bullet(Spell source, Vector2 start, Vector2 end, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.DiamondShockBullet, unique_id_override, source, cast_data)
        {
            direction = uber_Misc.GetVectorToVector(start, end);

            // Offsets rather than world points let the beam follow the owner as it moves.
            rayOrigin = start - spell_source.owner.body.Position;
            rayDestination = end - spell_source.owner.body.Position;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void RayCast(RunersTime time, object data)
        {
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                uber_Misc.RayCast(spell_source.owner.body.Position + rayOrigin, spell_source.owner.body.Position + rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                if (target_fixture != null)
                    RayCollisionEvent(target_fixture, target_point);

                screen_source.PlaySEMSoundEffect(spell_source.owner.body.Position, spell_source.s_fire, spell_source.s_fire_volume, 1);
            }
        }

        /// <summary>
        /// Empty, so dying does nothing; the bullet is removed only in Draw's unbuffered path.
        /// </summary>
        public override void Die(bool expired) { }

        public override void Draw(RunersTime time)
        {
            if (remove_me)
                return;

            if (buffered)
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                    LightningDrawer.DrawBufferLine(screen_source, spell_source.owner.body.Position + rayOrigin, spell_source.owner.body.Position + rayDestination);
            }
            else
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    LightningDrawer drawer = new LightningDrawer(screen_source, true, true);
                    // Both beams run to target_point from the last RayCast: a white core and a
                    // dimmer yellow layer.
                    drawer.AddBeam(spell_source.owner.body.Position + rayOrigin, target_point, 5, 4, 1, Color.White, 255, 20);
                    drawer.AddBeam(spell_source.owner.body.Position + rayOrigin, target_point, 5, 3, 1, Color.Yellow, 205, 30);
                    screen_source.objects.Add(drawer);
                }

                // Drawing happens only once: right after spawning the drawer, the bullet flags
                // itself for removal and frees its physics body.
                remove_me = true;
                CleanBody();


            }
        }
        public override void Update(Utilities.RunersTime time)
        {
            // BeamUpdate takes the place of the base update entirely for this beam.
            BeamUpdate();
        }
    }
}
