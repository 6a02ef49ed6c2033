/*
 * Buff placer with id 62 that applies the grudge snake buff to anything touching it. It is moved
 * to the given position, plays the fire sound there, and emits the puddle particle at visual_scale
 * each update while alive.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_TheGrudgeSnake_Buff_Placer : BuffPlacer
    {
        public Spell_ChaoticOne_TheGrudgeSnake_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            :base(62, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // The placer itself is passed as the buff's source.
            applies_on_contact.Add(new Spell_ChaoticOne_TheGrudgeSnake_Buff(this));

            body.Position = position;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, 0);
        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);

            // The check runs after base.Update, so a placer removed in that update emits no
            // particle.
            if (remove_me == false)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }
        }
    }
}
