/*
 * Bullet for bullet entry 75 that, while not marked for removal, drops an Icebolt buff placer at
 * its position every 0.03 seconds. This leaves a trail of slowing zones behind the bolt.
 */
using System;

namespace Runers.Objects.Spells {
    class Spell_SpeedBoss1_Icebolt_Bullet : Bullet {

        TimeSpan last_lay_time = TimeSpan.Zero;

        public Spell_SpeedBoss1_Icebolt_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(75, unique_id_override, source, cast_data) {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }

        public override void Update(Utilities.RunersTime time) {
            base.Update(time);
            if (!remove_me) {
                // At this rate, a bolt that lives 1 second lays about 33 placers.
                if (UberLibrary.uber_Misc.has_time_expired(.03f, last_lay_time, time)) {
                    last_lay_time = time.gameTime;

                    // Each placer gets this bullet's cast data and is finalized before it joins
                    // the screen's objects.
                    Spell_Icebolt_Buff_Placer placer = new Spell_Icebolt_Buff_Placer(spell_source, body.Position, -1, spell_cast_data);
                    placer.FinalizeSetup();
                    screen_source.objects.Add(placer);
                }
            }
        }
    }
}
