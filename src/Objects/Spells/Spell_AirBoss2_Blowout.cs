/*
 * Boss spell that, once its readiness check passes, places one Spell_AirBoss2_Blowout_BuffPlacer
 * at the owner's position and returns the global cooldown. The placer pulls targets in and finally
 * explodes, using the sounds and particles registered here.
 */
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
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Blowout : Spell
    {
        #region Construction

        public Spell_AirBoss2_Blowout(Updatable owner, bool setup, int unique_id_override) :
            base(443, owner, setup, unique_id_override) { }

        /// <summary>
        /// The placer reads these handles through its spell_source field: s_fire when it spawns,
        /// particle_trail while it pulls, and particle_explosion2 with s_explode when it dies.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
			
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vacuum_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/airboss2/airboss2_blowout");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/airboss2/blowout_suction");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/enemies/airboss2/blowout_explosion");
        }

        #endregion

        #region Spell Casting

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            // The position is copied at cast time because Vector2 is a struct, so the placer stays
            // put if the owner moves.
            Spell_AirBoss2_Blowout_BuffPlacer buff_placer = new Spell_AirBoss2_Blowout_BuffPlacer(this, owner.body.Position, -1, null);
            buff_placer.FinalizeSetup();
            // The spell keeps no reference to the placer; it is held only by the screen's object
            // list.
            screen_source.objects.Add(buff_placer);

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
