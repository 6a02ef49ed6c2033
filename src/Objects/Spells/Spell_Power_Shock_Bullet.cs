using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;
using System.ComponentModel;

using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using ProjectMercury;

using FarseerPhysics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;


using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Instant hitscan shock: no body of its own, it raycasts once from the caster at setup and
    /// draws its beams for a single frame.
    /// </summary>
    class Spell_Power_Shock_Bullet : Bullet
    {
        Vector2 rayOrigin = Vector2.Zero;
        float force = 1f;

        Fixture target_fixture=null;
        Vector2 target_point = Vector2.Zero;

        public Spell_Power_Shock_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(49, unique_id_override, source, cast_data)
        {
            screen_source.PlaySEMSoundEffect(this.spell_source.owner.body.Position, source.s_fire, source.s_fire_volume, 0);
            SetDirectionRotationStandard(direction_radians);

            // Component 1 scales the knockback impulse applied to the victim on a hit.
            force = GetComponent(spell_source, 1);

            // The ray starts from where the caster stood at construction, so later movement by the
            // caster does not shift the hit test.
            rayOrigin = spell_source.owner.body.Position;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void FinalizeSetup()
        {
            // The ray reaches exactly bullet_data.range along the firing direction; a range of 2
            // from origin (0,0) facing +X ends at (2,0).
            Vector2 rayEnd = rayOrigin + (direction * bullet_data.range);

            // Only the single fixture the ray cast returns is acted on, so at most one victim is
            // hit per shot.
            uber_Misc.RayCastRectangle(rayOrigin, rayEnd, RayCollisionCheck, ref target_fixture, ref target_point, 1f, screen_source.World);
            // With no hit along the ray, no collision handling runs and the bullet only draws its
            // beams.
            if (target_fixture != null) RayCollisionEvent(target_fixture, target_point);

            // The base setup runs after the hit is resolved, so whatever it does sees destroy_me
            // already set by a hit.
            base.FinalizeSetup();
        }

        public override bool RayCollisionEvent(Fixture b, Vector2 hit_point)
        {
            //collided with a destructible
            if (StandardBulletCollisionVictimCheck(b))
            {
                // The bullet has no physics body until this point; a temporary body is made at the
                // hit point so particles and later cleanup have a position.
                destroy_me = true;

                body = new Body(screen_source.World);
                body.Position = hit_point;
                //apply force and damage
                screen_source.TriggerPEMParticle(this.spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point), visual_scale);
                screen_source.PlaySEMSoundEffect(hit_point, this.spell_source.s_explode, this.spell_source.s_explode_volume, 0);
                Updatable victim = (Updatable)b.Body.UserData;
                // The impulse is applied at the stored target_point, which is the same point the
                // ray cast returned as hit_point.
                victim.body.ApplyLinearImpulse(Vector2.Multiply(direction, current_density * force), target_point);
                victim.OnHit(this);
                return true;
            }


            //collided with l wall or destructible
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.All)
            {
                    // Walls only stop the shot with a burst and sound; there is no damage or
                    // impulse because no victim exists.
                    destroy_me = true;
                    screen_source.TriggerPEMParticle(this.spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point), visual_scale);
                    screen_source.PlaySEMSoundEffect(hit_point, this.spell_source.s_explode, this.spell_source.s_explode_volume, 0);
                    return true;
            }

            // Returning false means the fixture neither counts as a victim nor blocks the shot.
            return false;
        }

        /// <summary>
        /// Left empty so the base death behaviour does not run for this one-frame bullet.
        /// </summary>
        public override void Die(bool expired)
        {
            
        }

        public override void Draw(RunersTime time)
        {
            // Draw runs at most once with effect, because the bullet flags itself for removal at
            // the end of the first draw.
            if (remove_me) return;

            // Without an owner there is no origin for the beams, so nothing is drawn, but the
            // bullet is still removed.
            if (spell_source.owner != null)
            {
                uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + direction, spell_source.owner.body.Position, 90f);

                // Six parallel beams, three on each side of the caster, offset sideways by
                // direction/2, /4 and /6 after a 90 degree turn; the innermost pair is white and
                // the outer pairs blue.
                Runers.Utilities.LightningDrawer lc = new Utilities.LightningDrawer(this.screen_source, true, true);
                //top
                lc.AddBeam(uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction/2), spell_source.owner.body.Position, 90f), uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 2), spell_source.owner.body.Position, 90f) + (this.direction * this.bullet_data.range), 5f, 5f, 1, Color.CornflowerBlue, 255, 20);
                lc.AddBeam(uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 4), spell_source.owner.body.Position, 90f), uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 4), spell_source.owner.body.Position, 90f) + (this.direction * this.bullet_data.range), 5f, 5f, 1, Color.CornflowerBlue, 255, 20);
                lc.AddBeam(uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 6), spell_source.owner.body.Position, 90f), uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 6), spell_source.owner.body.Position, 90f) + (this.direction * this.bullet_data.range), 5f, 5f, 1, Color.White, 255, 20);
                //bottom
                lc.AddBeam(uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 2), spell_source.owner.body.Position, -90f), uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 2), spell_source.owner.body.Position, -90f) + (this.direction * this.bullet_data.range), 5f, 5f, 1, Color.CornflowerBlue, 255, 20);
                lc.AddBeam(uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 4), spell_source.owner.body.Position, -90f), uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 4), spell_source.owner.body.Position, -90f) + (this.direction * this.bullet_data.range), 5f, 5f, 1, Color.CornflowerBlue, 255, 20);
                lc.AddBeam(uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 6), spell_source.owner.body.Position, -90f), uber_Misc.RotateAboutOrigin(spell_source.owner.body.Position + (direction / 6), spell_source.owner.body.Position, -90f) + (this.direction * this.bullet_data.range), 5f, 5f, 1, Color.White, 255, 20);
                screen_source.objects.Add(lc);
            }

            // One-shot lifetime: the visual is handed to screen_source.objects, and the bullet and
            // its body are released straight after.
            remove_me = true;
            CleanBody();
        }

        /// <summary>
        /// Empty on purpose, so the base movement and expiry logic never run for this instant hit.
        /// </summary>
        public override void Update(RunersTime time)
        {
            
        }
    }
}
