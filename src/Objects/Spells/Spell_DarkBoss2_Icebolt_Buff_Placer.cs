/*
 * Defines a buff placer, built with 74 passed to its base, that applies the icebolt buff on
 * contact, carries a light-blue light and sits at the given position. Its size scales the spell's
 * component 0 by the cast's bullet size. Finalizing triggers the spell's puddle particle at its
 * position, then runs the base setup.
 */
using Microsoft.Xna.Framework;
using Krypton.Lights;

using Runers.Objects.Buffs;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_Icebolt_Buff_Placer : BuffPlacer
    {

        public Spell_DarkBoss2_Icebolt_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(74, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_DarkBoss2_Icebolt_Buff(this));
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.LightBlue, 5, 1, ShadowType.Illuminated, true, true);
            body.Position = position;
        }// end of constructor override

        public override float GetCurrentBulletSize()
        {
            // Example: a component 0 of 2 and a bullet_size of 1.5 give a size of 3.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        public override void FinalizeSetup()
        {
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);

            base.FinalizeSetup();
        }

    }// end of class
}
