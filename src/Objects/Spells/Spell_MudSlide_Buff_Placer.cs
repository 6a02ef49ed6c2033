/*
 * A buff placer set at a given position that applies the mud slide buff on contact. Its size is
 * GetComponent(0) times the cast's bullet size. The spell's explosion sound and particle play
 * once, at creation.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_MudSlide_Buff_Placer : BuffPlacer
    {
        #region Constructors
        public Spell_MudSlide_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(5, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.applies_on_contact.Add(new Spell_MudSlide_Buff(this));
            this.body.Position = position;
            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_explode, this.spell_source.s_explode_volume, this.spell_source.s_explode_cooldown);
            // The explosion particle is scaled by this placer's visual_scale.
            this.screen_source.TriggerPEMParticle(this.spell_source.particle_explosion, this.MyPositionInPixels, visual_scale);
        }

        public override float GetCurrentBulletSize()
        {
            // For example, a component of 2 and a bullet size of 1.5 give a size of 3.
            return GetComponent(spell_source, 0) * this.spell_cast_data.bullet_size;
        }
        #endregion
    }
}
