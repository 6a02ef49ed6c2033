/*
 * A buff placer that puts an Icebolt buff on whatever it contacts and starts at a given position.
 * Its size is the spell's first component times the cast's bullet size. Finalizing shows a puddle
 * particle, then runs the base finalize.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;

using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Icebolt_Buff_Placer : BuffPlacer
    {
        public Spell_Icebolt_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBuffPlacerList.IceboltBuffPlacer, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_Icebolt_Buff(this));
            // The position is set after the base constructor has run.
            body.Position = position;
        }

        public override float GetCurrentBulletSize()
        {
            // For example, a component of 2 and a bullet_size of 1.5 give 3.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        public override void FinalizeSetup()
        {
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            base.FinalizeSetup();
        }
    }
}
