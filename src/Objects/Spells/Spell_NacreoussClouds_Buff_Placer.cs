/*
 * A placer that, on every update, pushes each player and enemy touching it, using a fixed force
 * strength read from component 1. Each push also plays the spell's second fire sound and triggers
 * the explosion particle at that contact, while the puddle particle is triggered at the placer
 * itself.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_NacreoussClouds_Buff_Placer : BuffPlacer
    {
        private float force;

        public Spell_NacreoussClouds_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            :base(46, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.body.Position = position;
            // Force strength applied to every touching contact on every update.
            this.force = this.GetComponent(spell_source, 1);
        }
        
        public override void Update(RunersTime time)
        {
            // The base update runs first, so if it sets remove_me, no push happens on that frame.
            base.Update(time);
            
            if (!this.remove_me)
            {
                this.screen_source.TriggerPEMParticle(this.spell_source.particle_placer_puddle, this.MyPositionInPixels);

                var contacts = new List<Updatable>(); //Can't do this on a FilteredList .. FilteredList can't handle recursive adds or removes
                contacts.AddRange(this.player_contacts);
                contacts.AddRange(this.enemy_contacts);

                foreach (Updatable u in contacts)
                {
                    // Contacts whose body has already been removed are skipped.
                    if (u.body != null)
                    {
                        // The force uses the negation of the vector GetVectorToVector computes
                        // from the contact's position and the placer's position.
                        Vector2 dir = uber_Misc.GetVectorToVector(u.body.Position, this.body.Position);
                        u.ApplyForce(-dir, this.force);

                        // The sound and particle fire for each contact on every update that it
                        // stays inside, with the sound's cooldown passed along.
                        this.screen_source.PlaySEMSoundEffect(u.body.Position, this.spell_source.s_fire2, 
                        this.spell_source.s_fire2_volume, this.spell_source.s_fire2_cooldown);
                        this.screen_source.TriggerPEMParticle(this.spell_source.particle_explosion, u.MyPositionInPixels);
                    }
                }
            }
        }
    }
}
