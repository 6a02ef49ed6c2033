/*
 * Casts a single Shock Devil bullet along the owner's facing. Setup registers only fire and
 * explode sounds, with the explode sound louder. Shoot returns 0 when the cast is refused and
 * otherwise the global cooldown.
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
    class Spell_ShockDevil :Spell 
    {
        public Spell_ShockDevil(Updatable owner, bool setup, int unique_id_override)
            : base(222, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.1f; 
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/shock_devil_hit");
            s_explode_volume = 0.28f;
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            Spell_ShockDevil_Bullet b = new Spell_ShockDevil_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // The cooldown comes from component 2, times the owner's cooldown multiplier when
            // there is an owner; example: 1.5 with a multiplier of 2 gives 3.
            return GetComponent(this, 2) *(owner == null? 1:owner.GetCurrentCooldown());
        }
    }
}
