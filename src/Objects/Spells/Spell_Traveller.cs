/*
 * Sets up a spell with data 319 that registers firing and explosion sounds with their pitches plus
 * two particles, and on each ready shot fires one Spell_Traveller_Bullet from the owner's position
 * along the owner's rotation.
 */
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Traveller : Spell
    {
        public Spell_Traveller(Updatable owner, bool setup, int unique_id_override)
            : base(319, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/traveller_shoot");
            s_fire_volume = 0.08f;
            s_fire_pitch = 1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/traveller_explode");
            s_explode_volume = 0.08f;
            s_explode_pitch = -0.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/traveller_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/traveller_explode");
        }

        /// <summary>
        /// Component 0 scaled by the owner's cooldown multiplier, or by 1 with no owner; 3 with an
        /// owner factor of 0.5 gives 1.5.
        /// </summary>
        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 0) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            // Not ready returns 0 with no bullet; otherwise the bullet is finalised before it
            // joins bullets, and the global cooldown is returned.
            if (CheckReadyAndApplybuffs() == false)
            {
                return 0f;
            }

            // Unlike most bullets here, the start position is passed in explicitly, together with
            // -1 for the id and no cast data.
            Spell_Traveller_Bullet temp = new Spell_Traveller_Bullet(this, owner.body.Rotation, owner.body.Position,-1,null);
            temp.FinalizeSetup();
            bullets.Add(temp);
            return GetCurrentGlobalCooldown();
        }
    }
}
