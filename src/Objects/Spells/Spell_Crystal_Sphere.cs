/*
 * Fires one crystal sphere along the owner's rotation. Besides the sounds and explosion particle,
 * Setup loads texture1 as the orb sprite. Shoot returns 0 when not ready; otherwise it creates,
 * finalizes and stores the bullet and returns the global cooldown.
 */
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Crystal_Sphere : Spell
    {
        public Spell_Crystal_Sphere(Updatable owner, bool setup, int unique_id_override)
            :base(54, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_sphere_shoot");
            s_fire_volume = .2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_sphere_explode");
            s_explode_volume = .4f;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/crystal_sphere_orb");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/crystal_sphere_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_Crystal_Sphere_Bullet bullet = new Spell_Crystal_Sphere_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
