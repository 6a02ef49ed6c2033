/*
 * Places an explosion zone that gives the ice bomb buff to anything it contacts, lit by a
 * light-blue light at the given position. FinalizeSetup emits the puddle particle at visual_scale
 * before the base setup runs.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Ice_Bomb_Explosion_BuffPlacer : BuffPlacer
    {
        public Spell_Ice_Bomb_Explosion_BuffPlacer(Spell spell_source, Microsoft.Xna.Framework.Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(67, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Runers.Objects.Buffs.Spell_Ice_Bomb_Explosion_Buff(this));
            LoadLight(screen_source, screen_source.mLightTexture, 10, Microsoft.Xna.Framework.Color.LightBlue, 5, 1, Krypton.Lights.ShadowType.Illuminated);
            body.Position = position;
        }

        public override void FinalizeSetup()
        {
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            base.FinalizeSetup();
        }
    }
}
