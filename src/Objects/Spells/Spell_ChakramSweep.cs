/*
 * Spell that, when cast, fires one sword bullet carrying a random chakram count. Setup registers
 * three sounds, the sword texture and the trail and explosion particles, and adds its caster buff
 * only once. ThrowChakrams, when called, schedules that many chakram bullets one after another
 * through a Script added to the screen's objects, then applies the caster buffs.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    internal class Spell_ChakramSweep : Spell
    {
        public Spell_ChakramSweep(Updatable owner, bool setup, int unique_id_override)
            : base(316, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/chakram_sweep_sword");
            s_fire_volume = 0.06f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/chakram_sweep_throw");
            s_fire2_volume = 0.08f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/chakram_sweep_hit");
            s_explode_volume = 0.1f;

            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/chakram_sword");

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/chakram_sweep_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/chakram_sweep_explode");

            if (BuffsNotSetup())
                applies_on_caster.Add(new Buffs.Spell_ChakramSweep_Buff(this));
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false))
                return 0;

            Spell_ChakramSweep_SwordBullet bullet = new Spell_ChakramSweep_SwordBullet(this, owner.body.Rotation, -1, null);
            // The count is a random int from 3 up to component 2 rounded; for example, a component
            // of 5.4 rounds to 5.
            bullet.num_chakrams = Globals.RandomIntBetween(3, UberLibrary.uber_Misc.Round(GetComponent(this, 2)));
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }

        public void ThrowChakrams(int num, SpellCastData cast_data)
        {
            // The delegate reads owner when it fires, not when it is scheduled, so a chakram is
            // skipped if the owner or its body is gone by then; each one aims at the owner's
            // current facing with ±0.1 rad of jitter.
            ScriptFunction sf = new ScriptFunction(delegate(RunersTime time, object data)
            {

                if (owner != null && owner.body != null)
                {
                    // Every chakram in one throw shares the cast_data passed in.
                    Spell_ChakramSweep_Bullet c = new Spell_ChakramSweep_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-0.1f, 0.1f), -1, cast_data);
                    c.FinalizeSetup();
                    bullets.Add(c);
                }
            });

            Script s = new Script();

            // Offsets run 0, 0.1, 0.2 and so on, so num = 4 spans 0.3; num ≤ 0 schedules nothing,
            // but the script is still added.
            for (int i = 0; i < num; i++)
                s.AddFunction(sf, 0.1f * i);

            screen_source.objects.Add(s);

            // Caster buffs are applied once per throw call, not once per chakram.
            UberLibrary.uber_Misc.ApplyBuffs(owner, this, Utilities.Enums.BuffSourceList.AppliesToCaster);
        }

    }
}
