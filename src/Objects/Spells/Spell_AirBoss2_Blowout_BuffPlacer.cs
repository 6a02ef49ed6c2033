using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Collision;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Runers.Utilities;
using Runers.Framework;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// A stationary area effect that pulls targets inward every 0.1 s for its duration, then blasts
    /// them outward when it dies.
    /// </summary>
    class Spell_AirBoss2_Blowout_BuffPlacer : BuffPlacer
    {

        #region Variables

        private float vacuumSize, force;
        private Bullet bullet;

        //Time between each tick of the vacuum effect
        private TimeSpan last_tick = TimeSpan.Zero;

        //The size of the explosion when this finally dies
        private float explosionSize = 5f;

        #endregion

        #region Construction
        public Spell_AirBoss2_Blowout_BuffPlacer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data) :
            base(73, spell_source, spell_source.screen_source, unique_id_override, cast_data) 
        {
            this.body.Position = position;
			// The suction radius is 100 and the pull force is 500. The blast reuses the force at
			// ten times, so 5000.
			this.vacuumSize = 100f;
            this.force = 500f;
            // This bullet is never fired. The blast hands it to OnHit on each target so the hit
            // has a source to read, and it is reused for every target.
            this.bullet = new Spell_AirBoss2_Blowout_Bullet(spell_source, -1, null); //We need an entity for the aoe to read

            this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        #endregion

        #region Game Mechanics
        public override void Update(RunersTime time)
        {
            // Base.Update may flag the placer for removal, so nothing below should run on a dead
            // placer.
            base.Update(time);

            if (remove_me)
                return;
			
			//Create the suction trail
            if (!uber_Misc.has_time_expired(placer_data.duration * 0.9f, spawn_time, time))
                screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);

            //Apply the suction
            if (uber_Misc.has_time_expired(0.1f, last_tick, time))
            {
                // The suction hits only entity victim types, while the blast below uses all victim
                // types.
                uber_Misc.AOEHit(screen_source, this, this.body.Position, this.vacuumSize, new uber_Misc.AOEFunction(PerformSuctionAOE), spell_source.GetPotentialEntityVictimTypes());
                // The last tick is reset only when a pulse fires, which keeps pulses at least 0.1
                // s apart whatever the frame rate.
                last_tick = time.gameTime;
            }
        }

        /// <summary>
        /// The target is pushed along the negated centre-to-target vector, which draws it toward
        /// the centre.
        /// </summary>
        public void PerformSuctionAOE(Updatable source, Updatable target)
        {
            //Get the direction from the epicenter to the target:
            Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);

            //Apply the force
            target.ApplyForce(-direction, this.force);
        }

        /// <summary>
        /// The blast goes off only on the first death; once remove_me is set, later calls skip it.
        /// </summary>
        public override void Die()
        {
            //Create the explosion if applicable
			
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels, 1.5f);
                // The explode sound is played at the fire volume and fire cooldown, not at
                // s_explode_volume.
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_fire_volume, spell_source.s_fire_cooldown); 
                uber_Misc.AOEHit(screen_source, this, this.body.Position, this.explosionSize, new uber_Misc.AOEFunction(PerformBlastAOE), spell_source.GetPotentialAllVictimTypes());
            }

            // The base Die runs after the blast so the body position is still available for the
            // AOE.
            base.Die();
        }

        public void PerformBlastAOE(Updatable source, Updatable target)
        {
            //Get the direction from the epicenter to the target:
            Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);

            //Set the direction of the static bullet away from the epicenter
            this.bullet.direction = direction;

            //Apply the bullet to the target, and force
            if (target.OnHit(bullet))
                 target.ApplyForce(direction, this.force * 10);
        }

        #endregion
    }
}
