/*
 * Defines a buff placer that carries a Spell_Torture_Buff to whatever it touches and steers toward
 * the mouse each frame. The constructor caches its speed. Update runs the base update, emits a
 * puddle particle while alive, and pushes toward the mouse with speed times homing_force. It then
 * clamps the speed between speed/25 and speed/3.5, and calls Die once the owner or body is gone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Microsoft.Xna.Framework.Content;
using ProjectMercury.Renderers;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// A buff placer that applies a buff on contact and homes towards the mouse position.
    /// </summary>
    class Spell_Torture_Buff_Placer : BuffPlacer
    {
        #region Private Members
        /// <summary>
        /// Set once at the end of the constructor and never reassigned, so later component changes
        /// do not alter the homing strength or the speed limits.
        /// </summary>
        float speed;
        float homing_force = 0.3f;
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Torture_Buff_Placer(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
            base(47, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Runers.Objects.Buffs.Spell_Torture_Buff(this));
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            handles_room_bounds = false;
            speed = GetCurrentBulletSpeed();
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override float GetCurrentBulletSpeed()
        {
            // Component 0 scales the cast's bullet_speed.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_speed;
        }
        public override float GetCurrentBulletDuration()
        {
            // Component 2 scales the spell's own bullet duration.
            return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }
        public override void Update(RunersTime time)
        {
            // The base update runs first, so the alive checks below see its result.
            base.Update(time);
            if (remove_me == false && body != null)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }
            if (spell_source.owner != null && body != null)
            {
                Vector2 mouse_pos = spell_source.GetMousePositionMeters();
                // With a speed of 7, the push toward the mouse is 2.1, then the speed is capped at
                // 2 and floored at 0.28.
                ApplyForce(uber_Misc.GetVectorToVector(body.Position, mouse_pos), speed * homing_force);
                EnforceMaxSpeed(speed / 3.5f);
                EnforceMinSpeed(speed / 25);
            }
            else
            {
                Die();
            }
        }
        #endregion
    }
}
