/*
 * Places a Danger Zone area that applies its buff on contact. The area lasts for a duration scaled
 * by the spell and emits a trail particle every update while it is alive.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_DangerZone_Buff_Placer : BuffPlacer
    {
        public Spell_DangerZone_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(8, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // The contact buff is created with this placer as its source, and then the body is
            // moved to the target position.
            this.applies_on_contact.Add(new Buffs.Spell_DangerZone_Buff(this));
            this.body.Position = position;
            this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume);
        }

        public override float GetCurrentBulletDuration()
        {
            // Component 1 times the spell's bullet duration. For example, 2 × 3 gives 6.
            return GetComponent(spell_source, 1) * this.spell_source.GetCurrentBulletDuration();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // This runs after base.Update, so no particle is emitted on the update in which the
            // placer is flagged for removal.
            if(!remove_me)
                screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
        }
    }
}
