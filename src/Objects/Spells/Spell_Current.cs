/*
 * Defines a spell that, when cast, schedules ten bullets through a Script object added to the
 * screen, one at each offset from 0 to 0.9 in steps of 0.1. Each bullet takes the owner's rotation
 * at the moment its callback runs, so turning during the burst spreads the shots. The spell's
 * cooldown is component 0 scaled by the owner's cooldown factor.
 */
namespace Runers.Objects.Spells
{
    using Microsoft.Xna.Framework;
    using Runers.Objects;
    using Runers.Objects.Buffs;
    using Runers.Utilities;

    internal class Spell_Current : Spell
    {
        public Spell_Current(Updatable owner, bool setup, int unique_id_override) : base(0x75, owner, setup, unique_id_override)
        {
        }

        public override float GetCurrentCooldown()
        {
            // For example, component 0 = 4 with an owner factor of 0.5 gives 2; with no owner the
            // result is 4.
            return ((float) (base.GetComponent(this, 0) * ((base.owner == null) ? 1f : base.owner.GetCurrentCooldown())));
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = base.screen_source.RegisterSEMSoundEffect("sfx/spells/current_shoot");
            this.s_fire_volume = 0.1f;
            this.s_explode = base.screen_source.RegisterSEMSoundEffect("sfx/spells/current_explode");
            this.s_explode_volume = 0.1f;
            this.particle_trail = base.screen_source.RegisterPEMParticle("particles/xml/current_shoot");
            this.particle_explosion = base.screen_source.RegisterPEMParticle("particles/xml/current_explosion");
        }

        public override float Shoot()
        {
            if (!base.CheckReadyAndApplybuffs(true))
            {
                return 0f;
            }
            // The delegate captures this, so every bullet goes into this spell's bullet list,
            // however late it runs.
            ScriptFunction callback = delegate (RunersTime timer, object data) {
                Spell_Current_Bullet item = new Spell_Current_Bullet(this, this.owner.body.Rotation, -1, null);
                item.FinalizeSetup();
                this.bullets.Add(item);
            };
            Script obj2 = new Script();
            obj2.AddFunction(callback, 0f);
            obj2.AddFunction(callback, 0.1f);
            obj2.AddFunction(callback, 0.2f);
            obj2.AddFunction(callback, 0.3f);
            obj2.AddFunction(callback, 0.4f);
            obj2.AddFunction(callback, 0.5f);
            obj2.AddFunction(callback, 0.6f);
            obj2.AddFunction(callback, 0.7f);
            obj2.AddFunction(callback, 0.8f);
            obj2.AddFunction(callback, 0.9f);
            // The screen's objects list holds the script; Shoot returns the global cooldown right
            // away, before the later bullets exist.
            base.screen_source.objects.Add(obj2);
            return base.GetCurrentGlobalCooldown();
        }
    }
}
