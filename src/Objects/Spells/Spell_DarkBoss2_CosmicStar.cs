/*
 * A boss spell that fires a cosmic star bullet from a given point and angle. The parameterless
 * Shoot uses the owner's body position and rotation and always returns -1, discarding the
 * overload's result. The overload runs the ready check, adds a new bullet to this spell's bullets
 * and returns the global cooldown, or 0 when the spell is not ready.
 */
using FarseerPhysics.Dynamics;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    //Spell_DarkBoss2_CosmicStar
    class Spell_DarkBoss2_CosmicStar : Spell
    {
        public Spell_DarkBoss2_CosmicStar(Updatable owner, bool setup, int unique_id_override)
            : base(455, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/cosmic_star_shoot");
            s_fire_volume = 0.1f;
            s_fire_cooldown = 1;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/cosmic_star_explode");
            s_explode_volume = 0.04f;

            // Besides its sounds and particles, this spell loads its own sprite texture straight
            // from the content manager.
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/cosmic_star_dark");
            
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/cosmic_star_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/cosmic_star_explode");
        }

        public override float Shoot()
        {
            // Without an owner body nothing is fired, and -1 is still returned.
            if (owner != null && owner.body != null)
            {
                Shoot(owner.body.Position, owner.body.Rotation);
            }
            return -1f;
        }

        public float Shoot(Vector2 origin, float rotation)
        {
            if (!CheckReadyAndApplybuffs(true)) return 0f;
            Spell_DarkBoss2_CosmicStar_Bullet new_bullet
                = new Spell_DarkBoss2_CosmicStar_Bullet(this, origin, rotation, -1, null);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
