/*
 * Defines a buff placer set down at a given position that applies a Grudge Snake buff on contact.
 * It plays the spell's fire sound when created and, each update while alive, emits the spell's
 * puddle particle scaled by its visual size.
 */
using FarseerPhysics.SamplesFramework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Microsoft.Xna.Framework.Content;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_TheGrudgeSnake_Buff_Placer : BuffPlacer
    {
        public Spell_TheGrudgeSnake_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBuffPlacerList.TheGrudgeSnakeBuffPlacer, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_TheGrudgeSnake_Buff(this));
            // The base constructor has already created the body, so its position is set here
            // before the sound plays there.
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Skips the particle once the base update has marked the placer for removal.
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }
        }
    }
}
