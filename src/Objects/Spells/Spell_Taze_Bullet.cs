/*
 * Instant beam bullet. It ray-casts from the owner's position along its direction for a range
 * taken from component 2 and resolves a hit on the fixture the ray returns. The first Draw adds a
 * LightningDrawer with six coloured beams to the screen objects, sets remove_me and cleans the
 * body. Update and Die have empty bodies. It carries Spell_Taze_Buff and Spell_Taze_StunBuff for
 * the hit.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Taze_Bullet : Bullet
    {
        Fixture target_fixture;
        Vector2 target_point;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
        /// <summary>
        /// The default of 6 is replaced in the constructor by component 2.
        /// </summary>
        float range = 6;

        public Spell_Taze_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(228, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Taze_Buff(this));
            applies_on_hit.Add(new Spell_Taze_StunBuff(this));
            
            SetDirectionRotationStandard(direction_radians);

            // The origin is fixed at construction, so owner movement before FinalizeSetup does not
            // shift the ray.
            this.rayOrigin = source.owner.body.Position;

            this.range = GetComponent(spell_source, 2);
        }

        public override void FinalizeSetup()
        {
            // Example: origin (2,3), direction (1,0) and range 6 give a destination of (8,3).
            rayDestination = this.rayOrigin + Vector2.Multiply(direction, range);

            uber_Misc.RayCast(this.rayOrigin, this.rayDestination, this.RayCollisionCheck, ref this.target_fixture, ref this.target_point, this.screen_source.World);

            // With no hit, target_point is set to the range end and the beam draws to it.
            if (target_fixture != null)
            {
                // The hit is handled at finalize time, before the beam is ever drawn.
                RayCollisionEvent(this.target_fixture, this.target_point);
            }

            // The base finalize runs last, after the hit has been resolved.
            base.FinalizeSetup();
        }

        public override void Die(bool expired)
        {
            
        }

        public override void Draw(RunersTime time)
        {
            // After the first Draw sets remove_me, later draws return immediately, so the beam is
            // added only once.
            if (remove_me)
                return;

            // All six beams share the same endpoints and sizes and differ only in colour.
            LightningDrawer drawthing = new LightningDrawer(this.screen_source, true, true);
            drawthing.AddBeam(this.rayOrigin, this.target_point, 5f, 3f, 1, Color.White, 255, 20);
            drawthing.AddBeam(this.rayOrigin, this.target_point, 5f, 3f, 1, Color.Yellow, 255, 20);
            drawthing.AddBeam(this.rayOrigin, this.target_point, 5f, 3f, 1, Color.Pink, 255, 20);
            drawthing.AddBeam(this.rayOrigin, this.target_point, 5f, 3f, 1, Color.Red, 255, 20);
            drawthing.AddBeam(this.rayOrigin, this.target_point, 5f, 3f, 1, Color.Aqua, 255, 20);
            drawthing.AddBeam(this.rayOrigin, this.target_point, 5f, 3f, 1, Color.GhostWhite, 255, 20);

            // Drawing continues through this object in the screen's list after the bullet itself
            // stops drawing.
            screen_source.objects.Add(drawthing);

            remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {
        }
    }
}
