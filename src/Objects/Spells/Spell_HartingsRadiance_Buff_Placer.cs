/*
 * A buff placer that follows the caster. It starts at the owner's body position, snaps back to it
 * on each update, and dies as soon as the owner is missing, has no body or is flagged for removal.
 * Its duration is component 2 times the spell's duration, and while alive it emits the puddle
 * particle on each update.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_HartingsRadiance_Buff_Placer : BuffPlacer
    {

        #region basics
        public Spell_HartingsRadiance_Buff_Placer(Spell spell_source, int unique_id_override, SpellCastData cast_data) :
            base(42, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_HartingsRadiance_Buff(this));
            body.Position = spell_source.owner.body.Position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        #endregion

        #region overrides
        public override float GetCurrentBulletDuration()
        {
            // Component 2 scales the spell's duration: 0.5 against 6 gives 3.
            return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The owner is checked before anything else, so the placer dies rather than moving to
            // a stale position.
            if (spell_source.owner == null || spell_source.owner.body == null || spell_source.owner.remove_me)
            {
                Die();
                return;
            }
            else if (body != null)
            {
                // The placer's own body may already be gone, so it is checked before being moved.
                body.Position = spell_source.owner.body.Position;
            }
            if (remove_me) return;
            // The particle is emitted at the position just copied from the owner.
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
        }
        #endregion
    }
}
