/*
 * Fires one bullet from the owner's body position along its rotation. Setup registers the fire
 * sound and the trail particle. Shoot returns 0 if the spell is not ready; otherwise it creates
 * and finalizes the bullet, adds it to the bullet list and returns the global cooldown.
 */
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using SOD = FarseerPhysics.Common.MathUtils;
using ProjectMercury.Emitters;
using Runers.Objects.Buffs;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_BitingEchoes : Spell
    {
        public Spell_BitingEchoes(Updatable owner, bool setup, int unique_id_override)
            :base(215, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/magma_lazer");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/biting_echoes_trail");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_BitingEchoes_Bullet bullet = new Spell_BitingEchoes_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
