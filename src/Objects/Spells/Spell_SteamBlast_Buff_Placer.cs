/*
 * A Steam Blast buff placer. It queues a Spell_SteamBlast_Buff for whatever it contacts and is
 * aimed and positioned by the standard helpers. It plays the spell's fire sound and sets a flag
 * that applies force at finalization. Its size is spell component 0 times the cast's bullet size,
 * and its duration is component 2 times the spell's own bullet duration. While it is not marked
 * for removal, it emits the puddle particle at its position on every update.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_SteamBlast_Buff_Placer:BuffPlacer
    {
        public Spell_SteamBlast_Buff_Placer(Spell spell_source, float direction_radians, int unique_id_override,
            SpellCastData cast_data)
            : base(24, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_SteamBlast_Buff(this));

            SetDirectionRotationStandard(direction_radians);
            SetBodyPosition();

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The flag is read during finalization, so no force is applied until FinalizeSetup
            // runs.
            apply_force_when_finalized = true;
        }
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }
        public override float GetCurrentBulletDuration()
        {
            // Example: a component 2 of 0.5 and a spell duration of 4 give a placer duration of 2.
            return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The remove_me check stops puddle particles on the update where the placer is flagged
            // for removal.
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }
        }
    }
}
