/*
 * Implements a HolyPath buff placer that sits at a fixed position and applies the HolyPath buff to
 * whatever touches it. Its size is component 0 times the cast's bullet size. It shows a puddle
 * particle once, when it finishes setting up.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
	class Spell_HolyPath_Bullet_Buff_Placer : BuffPlacer 
    {
        public Spell_HolyPath_Bullet_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data) 
            : base(16, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Buffs.Spell_HolyPath_Bullet_Buff(this));

            body.Position = position; 
        }

        public override float GetCurrentBulletSize()
        {
            // Example: if component 0 is 2 and the cast size is 1.5, the placer's size is 3.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        public override void FinalizeSetup()
        {
            // The particle fires before base.FinalizeSetup, so it uses visual_scale as it stands
            // at that point.
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);

            base.FinalizeSetup();
        }
	}
}
