/*
 * Defines a delayed ground strike at a fixed position. During the first second it has no body and
 * draws two growing circles. At one second it creates its body there and plays the explosion
 * particle and sound. It dies at 1.1 seconds. A hit applies the attached buff through OnHit
 * without killing the bullet, so the strike stays active for its whole 0.1 second window.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Poisongedden_Branch_Bullet : Bullet
    {
        /// <summary>
        /// Ensures the body is created only once, on the first Update after one second has passed.
        /// </summary>
        bool positionSet;

        public Spell_Poisongedden_Branch_Bullet(Spell source, Microsoft.Xna.Framework.Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(382, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Poisongedden_Branch_Bullet_Buff(this));
            fire_position = position;
            handles_room_bounds = false;
        }

        public override void FinalizeSetup()
        {
            // fire_position is in physics units, so it is converted to display units before the
            // trail particle is triggered there.
            screen_source.TriggerPEMParticle(this.spell_source.particle_trail, ConvertUnits.ToDisplayUnits(fire_position));

            base.FinalizeSetup();
        }

        /// <summary>
        /// Size comes from the spell's BULLET_SIZE component and also sets the final radius of the
        /// warning circles.
        /// </summary>
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, (int)Spell_Poisongedden.Spell_Poisongedden_AIFormulae.BULLET_SIZE);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (base.StandardBulletCollisionVictimCheckNonDestructible(b) == true)
            {
                (b.Body.UserData as Updatable).OnHit(this);
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Skips the rest of the update once the bullet is marked for removal.
            if (remove_me)
                return;

            // This check runs before the 1.1 second check. If one frame jumps past 1.1 seconds,
            // the body is still created and the explosion plays, and then the bullet dies in the
            // same Update.
            if (positionSet == false && uber_Misc.has_time_expired(1.0f, fire_time, time) == true)
            {
                CreateStandardBodyExt(Category.Cat11, fire_position);
                SetDirectionRotationInstant(fire_position);
                positionSet = true;

                screen_source.TriggerPEMParticle(this.spell_source.particle_explosion2, MyPositionInPixels, visual_scale);
                screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_explode, this.spell_source.s_explode_volume, this.spell_source.s_explode_cooldown);
            }

            if (uber_Misc.has_time_expired(1.1f, fire_time, time) == true)
            {
                Die(true);
                return;
            }

            // The circle radius is elapsed seconds times the bullet size. For example, at 0.5
            // seconds with size 2, both circles have radius 1. A new LightningDrawer with a black
            // circle of width 3 and a green one of width 1 is added on every such Update.
            if ((time.gameTime - fire_time).TotalSeconds < 1.0)
            {
                LightningDrawer ld = new LightningDrawer(screen_source, true, false);
                ld.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1.0) * current_bullet_size, 3, Color.Black, 100, 50);
                ld.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1.0) * current_bullet_size, 1, Color.Green, 100, 50);
                screen_source.objects.Add(ld);
            }
        }
    }
}
