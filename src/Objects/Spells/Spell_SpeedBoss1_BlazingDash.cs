using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Dash spell for the speed boss; it only registers sounds and the trail particle, with
    /// movement handled elsewhere.
    /// </summary>
    class Spell_SpeedBoss1_BlazingDash : Spell
    {
        public Spell_SpeedBoss1_BlazingDash(Updatable owner, bool setup, int unique_id_override)
            : base(103, owner, setup, unique_id_override)
        {
            //Call the load instructions if we are requested to setup the spell completely.
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            // The puddle placer particle is reused as the dash's visual trail.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/blazing_dash");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
        }

        /// <summary>
        /// Returning zero means no global cooldown is imposed by this call.
        /// </summary>
        public override float Shoot()
        {
            // All the instantion is taken care of... this function call then stops here....
            return 0;
        }
    }
}
