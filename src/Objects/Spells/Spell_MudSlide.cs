/*
 * Defines the Mud Slide spell. Setup registers its sounds, a trail particle and an explosion
 * puddle particle. Shoot fires a Spell_MudSlide_Bullet in the owner's facing direction and returns
 * the cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Spells
{
    class Spell_MudSlide : Spell
    {
        public Spell_MudSlide(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.MudSlide, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mud_slide_shoot");
            s_fire_volume = 0.15f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mud_slide_explode");
            s_explode_volume = 0.90f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mud_slide_shoot");
            // The puddle is registered with ParticleDepth.UnderObjects so it renders beneath game
            // objects.
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mud_slide_puddle", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // A refused cast returns 0 and adds no bullet; a successful one returns the current
            // global cooldown after finalizing and storing the bullet.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            Spell_MudSlide_Bullet bullet = new Spell_MudSlide_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
