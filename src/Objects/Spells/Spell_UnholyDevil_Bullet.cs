/*
 * Unholy devil projectile that circles its owner instead of flying straight. It starts at the
 * owner at a random angle, and each update moves it around the owner with HandleDevilPosition at a
 * radius of 2. A hit damages the victim once, then the devil turns non-corporeal, passing through
 * everything until phase_time has passed since the hit. Damage and speed come from components 0
 * and 1 scaled by the cast data. The trail the spell shows changes with the corporeal state.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_UnholyDevil_Bullet : Bullet
    {
        private float current_angle;
        /// <summary>
        /// Orbit radius given to HandleDevilPosition on every update.
        /// </summary>
        private float current_radius = 2;
        /// <summary>
        /// When false, collisions are ignored; it starts true so the first contact can hit.
        /// </summary>
        private bool corporeal = true;
        private float phase_time;
        private TimeSpan hit_time = TimeSpan.Zero;

        public Spell_UnholyDevil_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.UnholyDevilBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            // Starts on the owner's body rather than at a computed spawn point.
            body.Position = source.owner.body.Position;

            current_angle = Globals.RandomFloat(MathHelper.TwoPi);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            phase_time = GetComponent(spell_source, 3);

            // Turned off because the orbit follows the owner and is not confined to room bounds.
            handles_room_bounds = false;
        }

        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (corporeal && StandardBulletCollisionVictimCheck(b))
            {
                Updatable u = b.Body.UserData as Updatable;
                u.OnHit(this);
                // Removing itself from the victim's recently-hit record lets the same victim be
                // hit again after the phase ends.
                u.RemoveFromRecentlyHitBy(unique_instance_id);
                corporeal = false;
                hit_time = screen_source.time.gameTime;

                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_pitch + Globals.RandomFloatBetween(-.1f, .1f), spell_source.s_explode_cooldown);
            }

            // False is returned whether or not a hit happened.
            return false;
        }

        public override void Update(RunersTime time)
        {
            // This writes to the spell's shared field, so with several devils the one updated last
            // decides which particle the spell uses.
            if (corporeal) { spell_source.particle_trail = spell_source.particle_trail2; }
            else { spell_source.particle_trail = spell_source.particle_explosion2; }

            base.Update(time);

            HandleDevilPosition(ref current_angle, current_radius);

            // The devil becomes corporeal again once phase_time has run from hit_time. Before any
            // hit, corporeal is already true.
            if (uber_Misc.has_time_expired(phase_time, hit_time, time)) { corporeal = true; }
        }
    }
}
