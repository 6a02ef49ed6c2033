/*
 * Spell with id 337, a dash that leaves fire behind it. Shoot only arms it: after the readiness
 * check it stores new cast data and the fire time and sets fired, and the caster gets the
 * BlazingDash buff. While armed, Update drops a BlazingDash placer at the owner's position every
 * 0.03. It stops once the duration of master buff entry 28 has passed since the fire time.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Blazing_Dash : Spell
    {
        /// <summary>
        /// True from a successful Shoot until that buff duration runs out.
        /// </summary>
        private bool fired = false;

        /// <summary>
        /// Starts at zero, so the first placer drops on the first update after firing.
        /// </summary>
        private TimeSpan last_lay_time = TimeSpan.Zero;

        /// <summary>
        /// Captured once per cast so that every placer from one dash shares the same cast data.
        /// </summary>
        private SpellCastData cast_data;

        public Spell_Phoenix_Matriarch_Blazing_Dash(Updatable owner, bool setup, int unique_id_override)
            : base(337, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/blazing_dash");

            // The buff is added only when BuffsNotSetup() returns true.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_BlazingDash_Buff(this));
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (owner != null && owner.body != null)
            {
                // Both timers run only while the owner and its body exist.
                if (fired && uber_Misc.has_time_expired(0.03f, last_lay_time, time))
                {
                    last_lay_time = time.gameTime;

                    Spell_BlazingDash_Buff_Placer placer = new Spell_BlazingDash_Buff_Placer(this, owner.body.Position, -1, cast_data);
                    placer.FinalizeSetup();
                    screen_source.objects.Add(placer);
                }

                if (fired && uber_Misc.has_time_expired(MasterSpellObject.master_buff_list[28].buff_duration, fire_time, time))
                {
                    fired = false;
                }
            }
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }
            else
            {
                cast_data = CreateSpellCastData();

                fired = true;
                fire_time = screen_source.time.gameTime;
                return GetCurrentGlobalCooldown();
            }
        }
    }
}
