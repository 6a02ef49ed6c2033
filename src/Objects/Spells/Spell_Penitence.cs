/*
 * Registers sounds and particles for spell data 87 and fires one Penitence bullet along the
 * owner's facing. Shoot returns 0 when the spell is not ready, and otherwise returns the global
 * cooldown.
 */
using Runers.Objects;
using UberLibrary;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;


namespace Runers.Objects.Spells
{
    internal class Spell_Penitence : Spell
    {
        public Spell_Penitence(Updatable owner, bool setup, int unique_id_override) : base(87, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            //load audio and  particles here, etc
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/penitence_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/penitence_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/penitence_explosion");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/penitence");
        }

        public override float Shoot()
        {
            // The ready check also applies the spell's buffs, so a 0 return means nothing was
            // fired or applied.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // An id override of -1 and null cast data are passed, so the bullet is built from the
            // spell's defaults.
            Spell_Penitence_Bullet temp = new Spell_Penitence_Bullet(this, owner.body.Rotation, -1, null);
            temp.FinalizeSetup();
            bullets.Add(temp);

            // The caller receives the global cooldown rather than this spell's own cooldown.
            return GetCurrentGlobalCooldown();
        }
    }
}
