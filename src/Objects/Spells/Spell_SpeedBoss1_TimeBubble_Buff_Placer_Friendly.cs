/*
 * Placer using slot 61 that applies one of two friendly time-bubble buffs on contact and never
 * expires on its own.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_TimeBubble_Buff_Placer_Friendly : BuffPlacer
    {
        int particle_to_use = -1;
        public Spell_SpeedBoss1_TimeBubble_Buff_Placer_Friendly(Spell spell_source, Vector2 position, int type, int unique_id_override, SpellCastData cast_data)
            : base(61, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // A type of -1 picks 0 or 1 at random. 0 gives the move buff with the puddle particle,
            // and any other value gives the bullet buff with the trail particle.
            int t = type == -1 ? Globals.RandomInt(2) : type;
            if (t == 0)
            {
                applies_on_contact.Add(new Spell_SpeedBoss1_TimeBubble_MoveBuff_Friendly(this));
                particle_to_use = spell_source.particle_placer_puddle;
            }
            else 
            { 
                applies_on_contact.Add(new Spell_SpeedBoss1_TimeBubble_BulletBuff_Friendly(this));
                particle_to_use = spell_source.particle_trail;
            }

            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // Duration is int.MaxValue, so the bubble effectively never times out and ends only
            // through other removal.
            duration = int.MaxValue;
        }
        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            // The particle is emitted only while the placer is not flagged for removal, and it is
            // scaled by visual_scale.
            if (!remove_me)
                screen_source.TriggerPEMParticle(particle_to_use, MyPositionInPixels, visual_scale);
        }
    }
}
