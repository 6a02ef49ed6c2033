/*
 * Registers sounds and particles for spell data 238 and launches one Will of the Silent bullet
 * along the owner's facing. Shoot returns 0 when the spell is not ready, and otherwise returns the
 * global cooldown.
 */
using Runers.Objects;
using UberLibrary;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    internal class Spell_Will_of_the_Silent : Spell
    {
        public Spell_Will_of_the_Silent(Updatable owner, bool setup, int unique_id_override) : base(238, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            //load audio and  particles here, etc
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/will_of_the_silent_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/will_of_the_silent_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/will_of_the_silent_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/will_of_the_silent_shoot");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                // Returning 0 here means no bullet was created and the buffs were not applied.
                return 0;
            }

            // An id override of -1 and null cast data are passed, so the bullet uses the spell's
            // defaults.
            Spell_Will_of_the_Silent_Bullet temp = new Spell_Will_of_the_Silent_Bullet(this, owner.body.Rotation, -1, null);
            temp.FinalizeSetup();
            // The bullet goes into the spell's list only after FinalizeSetup has run.
            bullets.Add(temp);

            return GetCurrentGlobalCooldown();
        }
    }
}
