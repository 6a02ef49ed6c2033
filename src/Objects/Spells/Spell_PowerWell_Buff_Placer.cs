/*
 * Defines a buff placer that appears at a given position and plays the spell's fire sound. It
 * applies its buff on contact and emits the spell's puddle particle each update until removed. Its
 * size is component 0 times the cast's bullet size.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_PowerWell_Buff_Placer : BuffPlacer
    {
        public Spell_PowerWell_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(20, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // The buff gets this placer as its source.
            this.applies_on_contact.Add(new Runers.Objects.Buffs.Spell_PowerWell_Buff(this));
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        /// <summary>
        /// For example, component 2 and a bullet size of 1.5 give 3.
        /// </summary>
        public override float GetCurrentBulletSize() { return GetComponent(spell_source, 0) * spell_cast_data.bullet_size; }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Skips the particle once the base update has flagged removal.
            if (remove_me)
                return;

            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle,
                MyPositionInPixels, visual_scale);
        }

    }
}
