/*
 * A circular gas cloud that applies the consuming gas buff and shrinks each time it touches a live
 * entity. It dies once its radius drops below 1. The constructor derives the start size and the
 * shrink per contact. For non-player casters it caps the size at 3. Update copies the size into
 * the circle fixture only when it has changed, and scales the puddle particle with the size.
 */
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using ProjectMercury;
using ProjectMercury.Modifiers;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ConsumingGas_Buff_Placer : BuffPlacer
    {
        #region Variables
        /// <summary>
        /// Radius lost per entity contact.
        /// </summary>
        float shrink_rate;
        float max_size;
        float current_size;
        /// <summary>
        /// The radius last written to the fixture. It lets Update skip rewriting an unchanged
        /// radius.
        /// </summary>
        float last_current_size;
        #endregion

        #region Constructors
        public Spell_ConsumingGas_Buff_Placer(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(15, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.entity_contact_function = this.EntityContact;
            this.applies_on_contact.Add(new Spell_ConsumingGas_Buff(this));
            this.max_size = GetComponent( spell_source, 1) * this.spell_cast_data.bullet_size;
            this.current_size = max_size;
            this.last_current_size = current_size;
            // The shrink is spread over GetComponent(0) divided by dot_damage contacts. Example:
            // size 4, component 30 and dot 10 give 3 contacts, so the rate is (4 - 1) / 3 = 1, and
            // the cloud dies on the fourth contact.
            this.shrink_rate = (current_size - 1) / (GetComponent( spell_source, 0) / this.applies_on_contact[0].buff_data.dot_damage);

            if (spell_source.owner.updatable_type != UpdatableType.Player)
            {
                float threshold = 3;
                // Example: max_size 6 gives a reductionMod of 2, so the size becomes 3 and the
                // shrink rate is halved. The cloud therefore still lasts the same number of
                // contacts.
                if (max_size > threshold)
                {
                    float reductionMod = max_size / threshold;
                    this.max_size /= reductionMod;
                    this.current_size /= reductionMod;
                    this.shrink_rate /= reductionMod;
                    this.last_current_size /= reductionMod;
                }
            }

            ((this.body.FixtureList[0].Shape as CircleShape)).Radius = current_size;
            SetBodyPosition();
            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
        }

        public override void Update(Runers.Utilities.RunersTime time)
        {
            // The base update runs first, so a placer removed during it skips the resize and the
            // particle below.
            base.Update(time);
            if (!this.remove_me && this.body != null)
            {
                if (current_size != last_current_size)
                {
                    (this.body.FixtureList[0].Shape as CircleShape).Radius = current_size;

                    last_current_size = current_size;
                }
                SetBodyPosition();
                // The particle scale is proportional to the radius: a radius of 3 gives exactly
                // visual_scale.
                this.screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, this.MyPositionInPixels, this.visual_scale * current_size / 3);
            }
        }
        #endregion

        #region Vitals methods
        private void EntityContact(Updatable u)
        {
            // Contacts with objects already marked for removal do not shrink the cloud.
            if (!u.remove_me)
            {
                this.current_size -= this.shrink_rate;
                if (this.current_size < 1)
                    this.Die();
            }
        }
        #endregion
    }
}
