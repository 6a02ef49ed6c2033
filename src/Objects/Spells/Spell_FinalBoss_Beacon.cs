/*
 * Boss spell that picks a random spot on the room wall and shows a beacon particle there for a
 * 1.5-second lead-in. It then fires three Spell_Beacon_Bullet shots from that spot toward the
 * owner, 0.1 seconds apart. The shots run from a Script added to the screen's objects, so they
 * fire after Shoot has returned and the cooldown has started. The spell's range is spell component
 * 0.
 */
using System;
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
using Runers;
using Runers.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_Beacon : Spell
    {
		/// <summary>
		/// Particle handle registered in Setup. It is used both for the lead-in emitter and for the
		/// flash at each shot.
		/// </summary>
		int beaconParticle;

		
        #region Construction

        public Spell_FinalBoss_Beacon(Updatable owner, bool setup, int unique_id_override) :
            base(467, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
			
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/current_shoot");
            s_fire_volume = 0.1f;
			s_fire_cooldown = 1;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/current_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/current_explosion");
			beaconParticle = screen_source.RegisterPEMParticle("particles/xml/beacon_object");
        }

        public override float GetCurrentRange()
        {
            return GetComponent(this, 0);
        }

        #endregion

        #region Spell Casting

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;
            Vector2 castPosition = screen_source.current_room.RandomSpotOnWall(-1, 0.5f);


            // One cast data object is made now and shared by all three delayed shots, rather than
            // created when each shot fires.
            SpellCastData cast_data = CreateSpellCastData();
            // The lambda captures castPosition and cast_data, so every shot starts at the same
            // wall spot. The aim reads owner.body.Position when each call runs, so each shot heads
            // to where the owner is at that moment. A shot is skipped if the owner or its body is
            // null by then.
            ScriptFunction castBeacon = new ScriptFunction ( (RunersTime timer, Object data) => {
				if(owner != null && owner.body != null)
				{
	            	screen_source.TriggerPEMParticle(beaconParticle, ConvertUnits.ToDisplayUnits(castPosition));
	                Spell_Beacon_Bullet bullet = new Spell_Beacon_Bullet(this, uber_Misc.GetRadiansBetweenPoints(castPosition, owner.body.Position), -1, castPosition, cast_data);
	                bullet.FinalizeSetup();
	                this.bullets.Add(bullet);
				}
            });

			float beaconDelay = 1.5f;
			TimedEmitter.Emit(screen_source, beaconParticle, beaconDelay, ConvertUnits.ToDisplayUnits(castPosition), 1.0f);
			Script script = new Script();
			// With beaconDelay at 1.5, the three calls are scheduled at 1.6, 1.7 and 1.8, just
			// after the 1.5-second emitter.
			script.AddFunction(castBeacon, beaconDelay + 0.1f);
			script.AddFunction(castBeacon, beaconDelay + 0.2f);
			script.AddFunction(castBeacon, beaconDelay + 0.3f);
			screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
