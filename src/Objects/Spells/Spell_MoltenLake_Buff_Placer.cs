/*
 * A growing ground zone that places a molten lake buff on whatever it touches. It starts at the
 * spell's bullet size and grows each update toward a maximum taken from component 1 and scaled by
 * visual scale. As the radius grows, the damage multiplier of its contact buff falls, so a larger
 * lake hurts less. Its lifetime is component 2 times the spell's bullet duration.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_MoltenLake_Buff_Placer : BuffPlacer
    {
        private float grow_rate;
        private float min_size;
        private float current_size;
        private float max_size;

        public Spell_MoltenLake_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            :base(30, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.applies_on_contact.Add(new Buffs.Spell_MoltenLake_Buff(this));
            this.max_size = this.GetComponent(spell_source, 1);
            // Growth starts at the current bullet size. Only max_size and grow_rate are scaled by
            // visual_scale; min_size is not.
            this.min_size = this.current_bullet_size;
            this.max_size *= this.visual_scale;
            this.current_size = this.min_size;
            (this.body.FixtureList[0].Shape as FarseerPhysics.Collision.Shapes.CircleShape).Radius = this.current_size;
            this.body.Position = position;
            // Radius added on each Update call while the lake is growing.
            this.grow_rate = .02f * this.visual_scale;
            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletDuration()
        {
            return this.GetComponent(this.spell_source, 2) * this.spell_source.GetCurrentBulletDuration();
        }

        public override void Update(RunersTime time)
        {
            if (!this.remove_me && this.body != null)
            {
                // Growth pauses while buffering and stops once max_size is reached. The last step
                // can overshoot max_size by less than one grow_rate.
                if (this.current_size < this.max_size && !this.buffering)
                {
                    this.current_size += this.grow_rate;
                    (this.body.FixtureList[0].Shape as FarseerPhysics.Collision.Shapes.CircleShape).Radius = this.current_size;
                    (this.applies_on_contact[0] as Buffs.Spell_MoltenLake_Buff).damage_multiplier = 1 - (((this.current_size - .5f) / this.max_size));
                    // Setting Position goes through the body's transform setter, which
                    // resynchronises its fixtures so the new radius takes effect in collision.
                    this.body.Position = this.body.Position;
                }

                // Puddle particle scale follows the growth ratio; a radius twice its starting size
                // doubles the particle scale.
                this.screen_source.TriggerPEMParticle(this.spell_source.particle_placer_puddle, this.MyPositionInPixels, this.visual_scale * (this.current_size / this.min_size));
            }
            base.Update(time);
        }
    }
}
