/*
 * Each ready cast of spell 230 calls ExplodeMe and Die on every bullet the spell still tracks
 * before firing a new one along the owner's rotation. Cooldown is component 1 scaled by the
 * owner's cooldown.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_PressureBlast : Spell
    {
        #region variables
        #endregion variables

        #region setup
        public Spell_PressureBlast(Updatable owner, bool setup, int unique_id_override) : base(230, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/pressure_blast_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/pressure_blast_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/pressure_blast_explode");
        }
        #endregion setup
        #region update
        #endregion update

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            //remove old bullets
            if (bullets.Count > 0)
            {
                // The loop casts every entry to Spell_PressureBlast_Bullet, so bullets must hold
                // only that type.
                foreach (Spell_PressureBlast_Bullet b in bullets)
                {
                    b.ExplodeMe();
                    b.Die();
                }
            }

            //create bullet
            Spell_PressureBlast_Bullet bd = new Spell_PressureBlast_Bullet(this, owner.body.Rotation, -1, null);
            bd.FinalizeSetup();
            bullets.Add(bd);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // A component 1 of 2 with an owner cooldown of 0.5 gives 1; without an owner it is
            // component 1 alone.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
