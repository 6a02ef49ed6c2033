/*
 * Moving placer that applies a Sandstorm buff to whatever it touches. It starts at the given
 * origin, faces the given angle and is pushed once finalized, at a speed equal to spell component
 * 2. Room bounds are not handled for it while it moves. While it is alive and inside the room,
 * each Update triggers the spell's puddle particle at its position with visual_scale.
 */
using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;



namespace Runers.Objects.Spells
{
    class Spell_DarkFront_Buff_Placer : BuffPlacer
    {
        public Spell_DarkFront_Buff_Placer
            (
            Spell spell_source,
            Vector2 origin,
            float direction_radians,
            int unique_id_override,
            SpellCastData cast_data
            )
            : base(
            (int)Utilities.Enums.MasterBuffPlacerList.DarkFrontBuffPlacer,
            spell_source,
            spell_source.screen_source,
            unique_id_override,
            cast_data
            )
        {
            this.applies_on_contact.Add(new Spell_Sandstorm_Buff(this));

            this.SetDirectionRotationStandard(direction_radians);
            this.body.Position = origin;
            this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
            // Because handles_room_bounds is off, Update makes its own bounds test, and uses it
            // only to decide whether to emit the puddle.
            handles_room_bounds = false;
            // Set through the override, so base_move_speed equals component 2.
            base_move_speed = GetCurrentBulletSpeed();
        }

        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 2);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me && this.screen_source.current_room.InsideRoomBounds(this.body.Position))
            {
                this.screen_source.TriggerPEMParticle(this.spell_source.particle_placer_puddle, this.MyPositionInPixels, visual_scale);
            }
        }
    }
}
