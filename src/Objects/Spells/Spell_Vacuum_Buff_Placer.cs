/*
 * Buff placer that sits at a given position and pushes nearby entities along the reversed vector
 * from itself to each of them. Force is spell component 0 and radius is component 1, both read
 * once at construction. Every Update emits the trail particle. At most once per 0.1 seconds it
 * also runs an area hit over the spell's entity victim types.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Vacuum_Buff_Placer : BuffPlacer
    {
        TimeSpan last_tick = TimeSpan.Zero;
        float vacuumSize;
        float force;

        public Spell_Vacuum_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data) : base(3, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.body.Position = position;

            this.vacuumSize = this.GetComponent(spell_source, 1);
            this.force = this.GetComponent(spell_source, 0);

            this.screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (this.remove_me)
                return;

            if (this.body != null)
            {
                this.screen_source.TriggerPEMParticle(this.spell_source.particle_trail, this.MyPositionInPixels, this.visual_scale);

                if (uber_Misc.has_time_expired(0.1f, this.last_tick, time))
                {
                    uber_Misc.AOEHit(this.screen_source, this, this.body.Position, this.vacuumSize, new uber_Misc.AOEFunction(PerformAOE), this.spell_source.GetPotentialEntityVictimTypes());
                    // The tick is stamped only after the area hit, so the next push waits another
                    // 0.1 seconds.
                    this.last_tick = time.gameTime;
                }
            }
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            Vector2 temp = uber_Misc.GetVectorToVector(this.body.Position, target.body.Position);
            // Negates the vector from the placer to the target and applies it with the stored
            // force.
            target.ApplyForce(-temp, this.force);
        }
    }
}
