/*
 * A player-castable spell. Setup registers its firing and explosion sounds and particles. Shoot
 * checks readiness through the base class, then launches one bullet aimed along the owner's body
 * rotation, finalizes it, stores it in the spell's bullet list and returns the current global
 * cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;
using static Runers.Utilities.Enums;

namespace Runers.Objects.Spells
{
    class Spell_Zorphans_Grasp : Spell
    {
        public Spell_Zorphans_Grasp(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ZorphansGrasp, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/zorphans_grasp_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/zorphans_grasp_explode");
            s_explode_volume = 0.1f;
            // A negative pitch lowers the explosion sound.
            s_explode_pitch = -0.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/zorphans_grasp_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/zorphans_grasp_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false))
            {
                // A return of 0 reports that nothing was cast, so the caller gets no cooldown.
                return 0;
            }
            Spell_Zorphans_Grasp_Bullet Spell_Zorphans_Grasp = new Spell_Zorphans_Grasp_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the bullet joins the list that the spell tracks.
            Spell_Zorphans_Grasp.FinalizeSetup();
            bullets.Add(Spell_Zorphans_Grasp);
            return GetCurrentGlobalCooldown();
        }
    }
}
