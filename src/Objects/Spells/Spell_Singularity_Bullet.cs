/*
 * A delayed area blast tied to a victim. Each update records the victim's position. Once the
 * victim or its body is gone, or two seconds have passed since the first update, it adds the
 * singularity buff to its on-hit list and runs an area hit around the last recorded point. It then
 * draws a black lightning circle, plays the explode sound and marks itself for removal. The radius
 * is component 2 of the spell data, read at construction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Singularity_Bullet : Bullet 
    {
        Updatable victim;
        /// <summary>
        /// Kept so the blast still lands where the victim was after its body disappears.
        /// </summary>
        Vector2 last_victim_position;
        float radius;

        public Spell_Singularity_Bullet(Spell spell_source, Updatable victim, int unique_id_override, SpellCastData cast_data) :
            base(131, unique_id_override, spell_source, cast_data)
        {
            this.victim = victim;
            this.last_victim_position = victim.body.Position;
            this.radius = this.GetComponent(spell_source, 2);
        }

        /// <summary>
        /// Does nothing; the blast happens in Update instead.
        /// </summary>
        public override void Die(bool expired)
        {
        
        }

        public override void Update(RunersTime time)
        {
            // The timer starts on the first update, not at construction.
            if (fire_time == TimeSpan.Zero)
            {
                this.fire_time = time.gameTime;
            }

            if (victim != null && victim.body != null)
            {
                last_victim_position = victim.body.Position;
            }

            if (victim == null || victim.body == null || uber_Misc.has_time_expired(2, this.fire_time, time))
            {
                //Apply buff
                this.applies_on_hit.Add(new Buffs.Spell_Singularity_Buff(this));
                this.applies_on_hit[0].SetParticle(spell_source.particle_placer_puddle);

                //Aoe hit
                uber_Misc.AOEHit(screen_source, this, this.last_victim_position,
                    this.radius, this.PerformAOE, GetPotentialAllVictimTypes());

                //Create lightning circle for visual effects
                LightningDrawer light = new LightningDrawer(screen_source);
                light.AddCircle(this.last_victim_position,
                    this.radius, 1,
                    Color.Black, 128, 30);
                screen_source.objects.Add(light);

                //Series of events on this being triggered
                screen_source.PlaySEMSoundEffect(last_victim_position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

                this.remove_me = true;
                victim = null;
            }
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            // The push direction runs from the spell owner to each target. It is set on the bullet
            // just before OnHit, so each hit reads the direction for its own target.
            this.direction = uber_Misc.GetVectorToVector(this.spell_source.owner.body.Position, target.body.Position);
            target.OnHit(this);
        }
    }
}
