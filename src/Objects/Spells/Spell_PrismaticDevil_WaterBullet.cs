/*
 * Defines a water bullet for the Prismatic Devil spell. It starts at the owner with a random angle
 * and a random turning direction, and each update HandleDevilPosition moves it using radius 2.1.
 * When it dies without expiring, it hits and pushes every potential victim within radius 2 and
 * plays a water burst scaled by the cast's bullet size. It writes its own trail and explosion
 * particles into the spell's shared fields, and it casts spell_source to Spell_PrismaticDevil, so
 * the source must be that spell.
 */
using System;
using FarseerPhysics.SamplesFramework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Microsoft.Xna.Framework.Content;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_PrismaticDevil_WaterBullet : Bullet
    {
        /// <summary>
        /// Passed by reference to HandleDevilPosition each update. It starts at a random value up
        /// to 2π.
        /// </summary>
        float current_angle;
        float current_radius = 2.1f;
        float explosion_radius = 2f;
        float explosion_scale = 1f;
        bool clockwise = true;
        public Spell_PrismaticDevil_WaterBullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.PrismaticDevilBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = source.owner.body.Position;
            current_angle = Globals.RandomFloat((float)Math.PI * 2);
            clockwise = Globals.RandomInt(2) == 0;
            // Keeps the cast's bullet size to scale the water explosion particle.
            explosion_scale = spell_cast_data.bullet_size;
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                // Set on every death, so an expiring bullet reaches base.Die with the fire effect.
                // The non-expiry branch replaces it with -1 and plays the water burst itself.
                spell_source.particle_explosion = ((Spell_PrismaticDevil)spell_source).particle_fire_explode;
                if (!expired)
                {
                    uber_Misc.AOEFunction aoef = new uber_Misc.AOEFunction(
                                        (source, target) =>
                                        {
                                            target.OnHit(this);
                                            if (!target.remove_me && target.body != null)
                                            {
                                                Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                                                // The impulse is the bullet-to-target direction
                                                // times current_density times 5, applied at the
                                                // bullet's position. For example, a density of 2
                                                // gives a factor of 10.
                                                target.body.ApplyLinearImpulse(Vector2.Multiply(direction, current_density * 5f), body.Position);
                                            }
                                        }
                                   );
                    // Multi-hit is turned on only around the AOE call, so this one bullet can hit
                    // every target in range, and it is then set back to false.
                    bullet_data.can_hit_multiple_times = true;
                    uber_Misc.AOEHit(screen_source, this, body.Position, explosion_radius, aoef, GetPotentialAllVictimTypes());
                    bullet_data.can_hit_multiple_times = false;
                    spell_source.particle_explosion = -1;
                    screen_source.TriggerPEMParticle(((Spell_PrismaticDevil)spell_source).particle_water_explode, MyPositionInPixels, explosion_scale);
                    
                }
                base.Die(expired);
            }
        }
        public override void Update(RunersTime time)
        {
            // Written before base.Update, so any use of particle_trail there sees the water trail.
            // Because the field is shared, it holds whichever value was written last.
            spell_source.particle_trail = ((Spell_PrismaticDevil)spell_source).particle_water_trail;
            base.Update(time);
            HandleDevilPosition(ref current_angle, current_radius, clockwise);
        }
    }
}
