/*
 * A buff placer that sticks to its spell's owner. It applies the Hartings Radiance buff to
 * whatever it touches, and plays the fire sound when created. Each update it removes itself once
 * the owner is gone, and otherwise follows the owner and draws the puddle particle.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_HartingsRadiance_Buff_Placer : BuffPlacer
    {

        public Spell_FallenPaladins_HartingsRadiance_Buff_Placer(Spell spell_source, int unique_id_override, SpellCastData cast_data) : base(58, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // Every contact gets this buff, which is added once at construction.
            applies_on_contact.Add(new Spell_FallenPaladins_HartingsRadiance_Buff(this));
            body.Position = spell_source.owner.body.Position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void Update(RunersTime time)
        {
            // The base update runs first, so the owner checks and repositioning below see its
            // results.
            base.Update(time);
            // The placer must not outlive its owner; the early return stops the position and
            // particle code touching a missing body.
            if(spell_source.owner == null || spell_source.owner.body == null || spell_source.owner.remove_me)
            {
                Die();
                return;
            }
            if (body != null)
            {
                body.Position = spell_source.owner.body.Position;
            }
            // The base update or Die may have marked removal, in which case no particle is drawn.
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }
        }
    }
}
