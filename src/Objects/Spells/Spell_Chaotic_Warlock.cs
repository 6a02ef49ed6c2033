/*
 * A projectile spell that registers its fire and explosion sounds and its trail and explosion
 * particles in Setup. Each successful Shoot creates one bullet along the owner's facing, finalizes
 * it and keeps it in the spell's bullet list.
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
    class Spell_Chaotic_Warlock : Spell
    {
        public Spell_Chaotic_Warlock(Updatable owner, bool setup, int unique_id_override)
            : base(21, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/chaos_blast");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");
        }
        public override float Shoot()
        {
            // A cast that is not ready returns 0, so no cooldown is reported and no bullet is
            // made.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The bullet is aimed along the owner body's current rotation and passes -1 and null
            // cast data to the bullet.
            Spell_Chaotic_Warlock_Bullet b = new Spell_Chaotic_Warlock_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            // The global cooldown is returned only after a bullet has been created.
            return GetCurrentGlobalCooldown();
        }
    }
}
