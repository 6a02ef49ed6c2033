/*
 * Casts a single Mystic Devil bullet along the owner's facing. Setup registers fire and explode
 * sounds plus trail and explosion particles. Shoot returns 0 when the cast is refused and
 * otherwise the global cooldown, while the per-spell cooldown comes from component 0.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_MysticDevil :Spell 
    {
        public Spell_MysticDevil(Updatable owner, bool setup, int unique_id_override)
            : base(198, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mystic_devil_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mystic_devil_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mystic_devil_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mystic_devil_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            // The bullet gets id -1 and no cast data, and is finalized before being tracked in
            // bullets.
            Spell_MysticDevil_Bullet b = new Spell_MysticDevil_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Example: component 0 of 3 with an owner multiplier of 0.8 gives 2.4; without an
            // owner it stays 3.
            return GetComponent(this, 0)* (owner == null ? 1:owner.GetCurrentCooldown());
        }
    }
}
