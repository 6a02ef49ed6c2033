/*
 * A buff placer that gives one gravity field buff to whatever it touches. It is moved to the given
 * position and plays the spell's fire sound when created. On each update, after the base update
 * and while not flagged for removal, it re-triggers the puddle particle at its position, scaled by
 * visual_scale.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Gravity_Field_Buff_Placer : BuffPlacer
    {

        #region basics
        public Spell_Gravity_Field_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data) :
            base(34, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_Gravity_Field_Buff(this));
            // The position is set before the sound so that the sound plays at the field's
            // location.
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        #endregion

        #region overrides
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // This check follows base.Update, so a placer flagged during this update stops
            // emitting at once.
            if (remove_me) return;
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
        }
        #endregion
    }
}
