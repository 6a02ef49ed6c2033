/*
 * Defines the Mind Spike spell. Setup loads its quiet fire and explode sounds and its trail
 * particle. Shoot launches a Spell_MindSpike_Bullet along the owner's current rotation and reports
 * how long to wait before the next cast.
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
    class Spell_MindSpike : Spell
    {
        public Spell_MindSpike(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.MindSpike, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.10f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.10f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mind_spike");
        }

        public override float Shoot()
        {
            // When CheckReadyAndApplybuffs refuses the cast, Shoot returns 0 and creates nothing.
            // Otherwise the bullet is finalized, added to bullets, and the global cooldown is
            // returned.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            Spell_MindSpike_Bullet bullet = new Spell_MindSpike_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
