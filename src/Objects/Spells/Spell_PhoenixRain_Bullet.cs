/*
 * Implements a delayed strike. The bullet gets a circular body with no collision handler and
 * remembers its target spot. For the first second, a growing black and red circle is drawn at that
 * spot as a warning. At one second the body moves there, collision turns on, and a burst particle
 * and sound play; at 1.1 seconds the bullet dies. Damage is component 0 times the cast's damage
 * modifier, and both normal victims and the caster's owner can be hit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_PhoenixRain_Bullet : Bullet
    {
        /// <summary>
        /// The flag makes the move-and-arm step run once, so OnCollision is not subscribed again
        /// every update.
        /// </summary>
        bool positionSet = false;
        public Spell_PhoenixRain_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(150, unique_id_override, source, cast_data)
	    {
            // The body is built directly, and CollisionEvent is not attached until the one-second
            // mark, so this bullet's hit logic does nothing before then.
            this.body = BodyFactory.CreateCircle(screen_source.World, this.GetCurrentBulletSize(), this.GetCurrentBulletDensity());
            this.body.IsStatic = false;
            this.body.UserData = this;
            fire_position = position;
            this.SetDirectionRotationInstant(position);
            this.handles_room_bounds = false;
        }

        public override void FinalizeSetup()
        {
            // ConvertUnits turns the meter position into display units for the particle system,
            // and the trail marks the target spot at finalize time.
            screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(this.fire_position));
            base.FinalizeSetup();
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Unlike the standard victim check alone, the caster's owner is also accepted as a
            // victim.
            if (StandardBulletCollisionVictimCheck(b)
                || (b.Body.UserData == spell_source.owner))
            {
                if (b.Body.UserData != null)
                    (b.Body.UserData as Updatable).OnHit((Bullet)this);
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!this.remove_me)
            {
                // The move and arming happen on the first update at least one second after
                // fire_time, and only once.
                if (!this.positionSet && uber_Misc.has_time_expired(1.0f, fire_time, time))
                {
                    body.Position = fire_position;
                    body.OnCollision += CollisionEvent;
                    body.CollisionCategories = Category.Cat11;
                    positionSet = true;
                    screen_source.TriggerPEMParticle(spell_source.particle_explosion2, this.MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                }
                // The 0.1-second window after arming is the only time the strike can hit.
                if (uber_Misc.has_time_expired(1.1f, fire_time, time))
                {
                    this.Die(true);
                }

                if (time.gameTime.TotalSeconds - fire_time.TotalSeconds < 1)
                {
                    LightningDrawer lightning_drawer = new LightningDrawer(screen_source, true, false);
                    // The radius grows linearly from 0 to the bullet size over the first second,
                    // e.g. 0.25 seconds with size 4 gives 1. A thick black circle is drawn with a
                    // thin red one at the same radius.
                    lightning_drawer.AddCircle(this.fire_position, (float)((time.gameTime.TotalSeconds - fire_time.TotalSeconds) / 1) * current_bullet_size, 3, Color.Black, 100, 50);
                    lightning_drawer.AddCircle(this.fire_position, (float)((time.gameTime.TotalSeconds - fire_time.TotalSeconds) / 1) * current_bullet_size, 1, Color.Red, 100, 50);
                    screen_source.objects.Add(lightning_drawer);
                }
            }
        }
    }
}
