/*
 * Casts a single Light Snare bullet along the owner's facing. Setup registers the fire and explode
 * sounds and the trail particle. Shoot returns 0 when CheckReadyAndApplybuffs refuses the cast,
 * and otherwise the global cooldown.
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
    class Spell_Light_Snare :Spell 
    {
        public Spell_Light_Snare(Updatable owner, bool setup,int unique_id_override)
            : base(78, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/light_snare_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/light_snare_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/light_snare");
        }
        

        public override float GetCurrentCooldown()
        {
            // Component 1 scaled by the owner's cooldown multiplier, or unscaled without an owner;
            // example: 2 with an owner multiplier of 0.5 gives 1.
            return GetComponent(this, 1) * (owner == null ? 1:owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            Spell_Light_Snare_Bullet b = new Spell_Light_Snare_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the bullet joins the spell's bullet list.
            b.FinalizeSetup();
            bullets.Add(b);
            return GetCurrentGlobalCooldown();
        }
    }
}
