/*
 * A burst spell. Each successful Shoot schedules four bullets 0.15 seconds apart through a Script
 * added to the screen's objects. The cooldown scales with the owner's cooldown.
 */
using Runers.Objects.Buffs;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Shred : Spell
    {
        public Spell_Shred(Updatable owner, bool setup, int unique_id_override)
            : base(92, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/shred_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/shred_hit");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/shred_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/shred_hit");
        }
        public override float GetCurrentCooldown()
        {
            // Cooldown is component 1 times the owner's cooldown, or times 1 with no owner. For
            // example, 2 × 0.5 gives 1.
            return GetComponent(this, 1) * (owner==null?1:owner.GetCurrentCooldown());
        }
        public override float Shoot()
        { 
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The cast data is created once, so all four bullets share the same cast values.
            SpellCastData cast_data = CreateSpellCastData();
            ScriptFunction fire = delegate(RunersTime timer, object data)
            {
                // The owner is checked on every shot because the owner or its body may be gone
                // when a delayed shot runs.
                if (owner != null && owner.body != null)
                {
                    Spell_Shred_Bullet b = new Spell_Shred_Bullet(this, owner.body.Rotation, -1, cast_data);
                    b.FinalizeSetup();
                    bullets.Add(b);
                }
            };
            Script script = new Script();
            // The four calls fire at 0, 0.15, 0.3 and 0.45 seconds. Each bullet aims at the
            // owner's rotation at that moment.
            script.AddFunction(fire, 0f);
            script.AddFunction(fire, .15f);
            script.AddFunction(fire, .3f);
            script.AddFunction(fire, .45f);
            screen_source.objects.Add(script);

            // The cooldown is returned right away, before the later shots have fired.
            return GetCurrentGlobalCooldown();
        }
    }
}
