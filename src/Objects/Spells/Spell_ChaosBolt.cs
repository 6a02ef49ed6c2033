/*
 * Chaos Bolt spell. After the base setup, Setup registers the fire and explode sounds and the
 * trail and explosion particles that its bullets use. Each Shoot that passes the readiness check
 * launches one Spell_ChaosBolt_Bullet along the owner's facing.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities; 

namespace Runers.Objects.Spells
{
    class Spell_ChaosBolt : Spell
    {
        public Spell_ChaosBolt(Updatable owner, bool setup, int unique_id_override) 
            : base(45, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_bolt_fire");
            s_fire_volume = .150f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_bolt_explode");
            s_explode_volume = .250f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/chaos_bolt_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/chaos_bolt_explosion");
        }
        public override float Shoot()
        {
            // A failed check returns 0, so no bullet is made and no global cooldown is reported.
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The bullet is finalized before it joins the spell's bullets list.
            Spell_ChaosBolt_Bullet bullet = new Spell_ChaosBolt_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
