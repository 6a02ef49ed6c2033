/*
 * Places a buff area: the constructor registers a Spell_GlobuleBoss_Icebolt_Buff to be applied on
 * contact and moves the body to the given position. FinalizeSetup then triggers the source spell's
 * puddle particle there, scaled by visual_scale, before the base finishes setup.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Utilities;

using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Icebolt_Buff_Placer : BuffPlacer
    {

        public Spell_GlobuleBoss_Icebolt_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(55, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Runers.Objects.Buffs.Spell_GlobuleBoss_Icebolt_Buff(this));

            body.Position = position;
        }

        public override void FinalizeSetup()
        {
            // Fires before base.FinalizeSetup, at the position set in the constructor.
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);

            base.FinalizeSetup();
        }
    }
}
