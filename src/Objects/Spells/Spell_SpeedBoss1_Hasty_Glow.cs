/*
 * Defines a spell that, once ready, fires one Hasty Glow bullet from its owner along the owner's
 * body rotation. Setup runs the base setup first, then registers the firing and explosion sounds
 * with their volumes and the trail and explosion particles. Shoot returns 0 when the spell is not
 * ready and otherwise returns the current global cooldown.
 */
using Microsoft.Xna.Framework;

using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_Hasty_Glow : Spell
    {
        public Spell_SpeedBoss1_Hasty_Glow(Updatable owner, bool setup, int unique_id_override) 
            : base(512, owner, setup, unique_id_override)
        {
        }// end of constructor override

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hasty_glow_shoot");
            s_fire_volume = 0.08f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/hasty_glow_explode");
            s_explode_volume = 0.11f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/hasty_glow_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/hasty_glow_explode");

        }// end of setup method

        public override float Shoot()
        {
            // CheckReadyAndApplybuffs gates every shot; a return of 0 means nothing was fired.
            if (!CheckReadyAndApplybuffs()) { return 0; }


            Spell_SpeedBoss1_Hasty_Glow_Bullet b = new Spell_SpeedBoss1_Hasty_Glow_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the bullet joins the spell's bullets list, so the list
            // only receives bullets that have finished setup.
            b.FinalizeSetup();
            bullets.Add(b);


            return GetCurrentGlobalCooldown();
        }// end of shoot method
    }// end of class
}
