/*
 * A projectile spell that creates one bullet per successful Shoot. The bullet starts from the
 * owner's current position and rotation, and is finalized and tracked in the spell's bullet list.
 */
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_WildSpirit : Spell
    {
        public Spell_WildSpirit(Updatable owner, bool setup, int unique_id_override)
            : base(293, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wild_spirit_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wild_spirit_explode");
            s_explode_volume = 0.2f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/wild_spirit_trail");
        }
        public override float Shoot()
        {
            // A failed ready check returns 0 without creating a bullet.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Unlike most spells here, the bullet is given the owner's body position explicitly
            // along with its rotation.
            Spell_WildSpirit_Bullet b = new Spell_WildSpirit_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            return GetCurrentGlobalCooldown();
        }
    }
}
