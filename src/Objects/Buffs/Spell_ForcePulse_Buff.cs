/*
 * Defines a periodic force pulse debuff placed by a bullet. TotalRecalculateCustom fixes the
 * knockback and per-tick damage and registers the tick particle and sound. StepCallback, called
 * with this buff, checks the elapsed time; at each tick it plays those effects, hits the afflicted
 * object with a new damage bullet and shoves it in a random direction. Clone carries the computed
 * values over to the copy.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_ForcePulse_Buff : Buff
    {
        private float knockback;
        private float seizure_damage;
        private SpellCastData spell_cast_data;
        /// <summary>
        /// These handles stay -1 until TotalRecalculateCustom registers the effects with the
        /// source's screen.
        /// </summary>
        private int custom_particle = -1;
        private int custom_sound = -1;

        public Spell_ForcePulse_Buff(Updatable source, SpellCastData cast_data)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ForcePulseBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
            spell_cast_data = cast_data;
        }

        public override Buff Clone()
        {
            Spell_ForcePulse_Buff new_buff = new Spell_ForcePulse_Buff(source, spell_cast_data);
            Copy(new_buff);
            new_buff.seizure_damage = seizure_damage;
            new_buff.knockback = knockback;
            new_buff.custom_particle = custom_particle;
            new_buff.custom_sound = custom_sound;

            return new_buff;
        }

        public override void TotalRecalculateCustom()
        {
            knockback = GetComponent(0);
            // Per-tick damage scales with the source's damage output: component 2 of 0.5 and an
            // output of 40 give 20 per tick.
            seizure_damage = GetComponent(2) * source.GetCurrentDamageOutput();

            counter = 1;

            custom_particle = source.screen_source.RegisterPEMParticle("particles/xml/force_pulse_tick");
            custom_sound = source.screen_source.RegisterSEMSoundEffect("sfx/spells/force_pulse_trigger");
        }
        public static void StepCallback(Buff b)
        {
            Spell_ForcePulse_Buff p = b as Spell_ForcePulse_Buff;

            if (uber_Misc.has_time_expired(p.counter, p.time_applied, b.afflicted_updatable.screen_source.time))
            {
                // Advancing the counter makes the next check wait for the following step, so each
                // step fires only once.
                p.counter++;
                p.afflicted_updatable.screen_source.TriggerPEMParticle(p.custom_particle, p.afflicted_updatable.MyPositionInPixels);
                p.afflicted_updatable.screen_source.PlaySEMSoundEffect(p.afflicted_updatable.body.Position, p.custom_sound, 0.1f, 1);

                Spells.Spell_ForcePulse_DmgBullet fpd = new Spells.Spell_ForcePulse_DmgBullet(p.source as Spell, -1, p.spell_cast_data);
                fpd.damage = p.seizure_damage;
                fpd.FinalizeSetup();
                p.afflicted_updatable.OnHit(fpd);

                p.afflicted_updatable.ApplyForce(uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat(MathHelper.TwoPi)), p.knockback);
            }
        }
    }
}
