/*
 * Defines a spell that fires a burst of four shred bullets, 0.4 s apart. The burst is scheduled
 * through a Script object added to the screen's objects. The cooldown is component 1 multiplied by
 * the owner's own cooldown factor.
 */
using System;
using UberLibrary;
using Runers.Objects;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Runers.ScreenSystem;


namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_Shred : Spell
    {
        public Spell_DarkBoss2_Shred(Updatable owner, bool setup, int unique_id_override) : base(456, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/shred_shoot");
            s_fire_volume = 0.10f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/shred_hit");
            s_explode_volume = 0.10f;
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/shred_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/shred_hit");
        }



        public override float GetCurrentCooldown()
        {
            // With no owner the factor is 1. For example, a component value of 2 and an owner
            // cooldown of 0.5 give 1.
            return GetComponent(this, 1) * (this.owner == null ? 1 : this.owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;
            // Created once and captured by the closure, so all four bullets share the same cast
            // data.
            SpellCastData cast_data = CreateSpellCastData();
            ScriptFunction sf = (RunersTime timer, Object data) =>
            {
                // Checked when each scheduled function runs, so the remaining shots are skipped if
                // the owner or its body is gone mid-burst.
                if (this.owner != null && this.owner.body != null)
                {
                    Spell_DarkBoss2_Shred_Bullet b = new Spell_DarkBoss2_Shred_Bullet(this, owner.body.Rotation, -1, cast_data);
                    b.FinalizeSetup();
                    bullets.Add(b);
                }
            };
            Script s = new Script();
            for (int i = 0; i < 4; i++)
            {
                // Delays are 0, 0.4, 0.8 and 1.2 s. Each bullet takes the owner's rotation at the
                // moment it fires.
                s.AddFunction(sf, (float)i * 0.4f);
            }
            screen_source.objects.Add(s);
            // Returns right away, before the delayed bullets have spawned.
            return GetCurrentGlobalCooldown();
        }
    }
}
