/*
 * A buff placer that passes 84 and its spell's screen to the base, puts a
 * Spell_FlamingBoneToss_Buff with itself as source into applies_on_contact, loads a light-blue
 * light and places its body at the given position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Runers.Utilities;
using Runers.ScreenSystem;
using Krypton.Lights;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_FlamingBoneToss_Buff_Placer : BuffPlacer
    {
        public Spell_FlamingBoneToss_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(84, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_FlamingBoneToss_Buff(this));
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.LightBlue, 5, 1, ShadowType.Illuminated, true, true);
            body.Position = position;
        }

        public override void FinalizeSetup()
        {
            // The puddle particle fires at the current pixel position before the base finalization
            // runs.
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);

            base.FinalizeSetup();
        }
    }
}
