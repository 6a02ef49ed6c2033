/*
 * Defines the mad lightning spell. Setup registers the fire and explosion sounds and the spark hit
 * particle, and each cast launches one mad lightning bullet from the owner's position and facing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using Runers.Utilities;
using Runers.ScreenSystem;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_MadLightning : Spell
    {
        public Spell_MadLightning(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.MadLightning, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;
            s_fire_cooldown = 1;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/forked_lightning_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            Spell_MadLightning_Bullet new_bullet = new Spell_MadLightning_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            new_bullet.FinalizeSetup();

            // Unlike the placer spells, this bullet joins the spell's own bullets list rather than
            // the screen objects; the global cooldown is returned.
            bullets.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
