/*
 * Defines a buff placer that is put at a given position and plays the spell's fire sound once when
 * created. It applies its buff to whatever contacts it. Each update while not removed, it emits
 * the spell's puddle particle at its pixel position, scaled by its visual scale.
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
    class Spell_InfernalCore_Buff_Placer : BuffPlacer
    {
        public Spell_InfernalCore_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(19, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Runers.Objects.Buffs.Spell_InfernalCore_Buff(this));
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, 0);
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Stops the particle once the base update has flagged the placer for removal.
            if (remove_me)
                return;

            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle,
                MyPositionInPixels, visual_scale);
        }
    }
}
