using System.Collections.Generic;
using Microsoft.Xna.Framework;

using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Buff placer that applies the rip current buff on contact and is dragged by whatever touches
    /// it: each update it shifts its own position by each contact's velocity. Its size is component
    /// 0 times the cast bullet size, and its drag strength is component 2.
    /// </summary>
    internal class Spell_RipCurrent_Buff_Placer : BuffPlacer
    {
        private float movement_multiplier;

        public Spell_RipCurrent_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(33, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // Contact applies the rip current buff.
            applies_on_contact.Add(new Buffs.Spell_RipCurrent_Buff(this));

            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // Read once at construction, so later component changes do not alter the drag.
            movement_multiplier = GetComponent(spell_source, 2);
        }

        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Nothing happens while the placer is removed or buffering.
            if (!remove_me && !buffering)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);

                List<Updatable> contacts = new List<Updatable>();
                contacts.AddRange(enemy_contacts);
                contacts.AddRange(player_contacts);

                foreach (var c in contacts)
                {
                    if (c.body != null)
                        body.Position = body.Position + (c.body.GetLinearVelocityIncludingForce((float)time.stepTime.TotalSeconds) / 150f) * movement_multiplier;
                }
            }
        }
    }
}
