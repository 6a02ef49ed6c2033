/*
 * A bullet that starts at the spell owner's body position, flies in a random direction up to a
 * full turn, plays the fire sound at its start, and gets its force once FinalizeSetup runs.
 */
using System;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    internal class Spell_ChaoticOne_ParticleSpray_Bullet : Bullet
    {
        public Spell_ChaoticOne_ParticleSpray_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data) : base(293, unique_id_override, spell_source, cast_data)
        {
            // Reads spell_source.owner.body, so the owner must still have a body when the bullet
            // is built.
            CreateStandardBodyExt(Category.Cat3, spell_source.owner.body.Position);
            direction = UberLibrary.uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat(((float)Math.PI * 2.0f)));

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The push is delayed until FinalizeSetup rather than applied here.
            apply_force_when_finalized = true;
        }
    }
}
