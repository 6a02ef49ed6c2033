/*
 * Spell that drops one Spell_Cataclysm_Bullet at a random spot around its owner on each successful
 * Shoot. Its cooldown and global cooldown are spell components 1 and 2, multiplied by the owner's
 * matching cooldown factor, or left unscaled when there is no owner.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Krypton;
using Krypton.Lights;
using Microsoft.Xna.Framework.Input;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Cataclysm : Spell
    {
        public Spell_Cataclysm(Updatable owner, bool setup, int unique_id_override)
            : base(225, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire =
                screen_source.RegisterSEMSoundEffect("sfx/spells/cataclysm_explode");
            s_fire_volume = 0.2f;
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/cataclysm_explosion", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false)
            {
                return 0;
            }

            // The point lies in the ring between radius 1 and radius 5 around the owner, so the
            // bullet never appears directly on the caster.
            Vector2 pos = uber_Misc.RandomPointInCircleNotInInnerCircle(owner.body.Position, 1f, 5f);
            Spell_Cataclysm_Bullet temp_bullet =
                new Spell_Cataclysm_Bullet(this, pos, -1, null);
            temp_bullet.FinalizeSetup();
            bullets.Add(temp_bullet);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // For example, component 1 of 4 with an owner cooldown factor of 0.5 gives 2; with no
            // owner the factor is 1, which gives 4.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

        public override float GetCurrentGlobalCooldown()
        {
            // Same scheme with component 2; for example, 1.5 times an owner factor of 0.8 gives
            // 1.2.
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentGlobalCooldown());
        }
    }
}
