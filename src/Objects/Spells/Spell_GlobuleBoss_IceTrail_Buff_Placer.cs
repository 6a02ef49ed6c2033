/*
 * Buff placer for placer entry 56. It applies the Ice Trail buff to whatever it contacts, sits at
 * the given position, and emits a puddle particle every 0.1 seconds while it is not marked for
 * removal.
 */
using System;

namespace Runers.Objects.Spells {
    class Spell_GlobuleBoss_IceTrail_Buff_Placer : BuffPlacer {
        /// <summary>
        /// Time of the last puddle particle. Update resets it on each emission.
        /// </summary>
        TimeSpan particle_tick_time = TimeSpan.Zero;

        public Spell_GlobuleBoss_IceTrail_Buff_Placer(Spell spell_source, Microsoft.Xna.Framework.Vector2 position, int unique_id_override, SpellCastData cast_data) : base(56, spell_source, spell_source.screen_source, unique_id_override, cast_data) {
            applies_on_contact.Add(new Buffs.Spell_GlobuleBoss_IceTrail_Buff(this));
            body.Position = position;
        }

        public override void Update(Utilities.RunersTime time) {
            base.Update(time);
            if (!remove_me && UberLibrary.uber_Misc.has_time_expired(.1f, particle_tick_time, time)) {
                particle_tick_time = time.gameTime;
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels);
            }
        }
    }
}
