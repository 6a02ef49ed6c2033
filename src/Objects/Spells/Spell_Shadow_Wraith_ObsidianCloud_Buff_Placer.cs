/*
 * Buff placer with id 59 that applies the obsidian cloud buff on contact. It stays at full size
 * for 4 after spawning, then shrinks each update, shrinking its collision circle and visual scale
 * together. Once its radius falls below a quarter of the start, it explodes and dies. The
 * explosion uses a private bullet, built in the constructor, as the hit source.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;
using FarseerPhysics.Collision.Shapes;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_ObsidianCloud_Buff_Placer : BuffPlacer
    {
        private float original_size; 
        private float current_size;
        private float original_visual_scale;
        private float shrink_rate;

        /// <summary>
        /// Finalized but never added to a list; it only serves as the OnHit source and supplies
        /// density for the knockback.
        /// </summary>
        Spell_Shadow_Wraith_ObsidianCloud_Bullet bullet;

        public Spell_Shadow_Wraith_ObsidianCloud_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            :base(59, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_Shadow_Wraith_ObsidianCloud_Buff(this));

            original_size = current_bullet_size;
            original_visual_scale = visual_scale;

            current_size = original_size;
            ((CircleShape)body.FixtureList[0].Shape).Radius = current_size;

            body.Position = position;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // 3/4 of the size is removed over 60 updates. Example: size 2 gives a rate of 0.025,
            // and after about 60 shrink updates the radius reaches 0.5, the quarter mark.
            shrink_rate = (current_size * (3.0f/4.0f))/60.0f;

            bullet = new Spell_Shadow_Wraith_ObsidianCloud_Bullet(spell_source, -1, spell_cast_data);
            bullet.FinalizeSetup();
        }

        public override void Update(Utilities.RunersTime time)
        {
            if (remove_me == false && body != null)
            {
                if (uber_Misc.has_time_expired(4, spawn_time, time))
                {
                    current_size -= shrink_rate;

                    ((CircleShape)body.FixtureList[0].Shape).Radius = current_size;
                    // The visual scale tracks the radius ratio, so at half the radius the visual
                    // is half its original scale.
                    visual_scale = original_visual_scale*(current_size/original_size);

                    // Reassigning the position goes through Farseer's setter, which re-applies the
                    // transform and syncs the fixtures with the resized circle.
                    body.Position = body.Position;

                    // The comparison is strict, so the radius has to go below the quarter; float
                    // rounding can add an extra update.
                    if (current_size < (original_size / 4))
                    {
                        TriggerExplosion();
                        Die();
                        // The return skips base.Update after Die and skips this update's particle.
                        return;
                    }
                }
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels,visual_scale);
            }

            base.Update(time);
        }

        private void TriggerExplosion()
        {
            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, original_visual_scale * (3.0f/4.0f));

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

            // The blast radius uses the original size, not the shrunken one; a placer that started
            // at size 2 explodes with radius 1.5.
            float explosion_radius = (original_size * (3.0f/4.0f));

            uber_Misc.AOEHit(screen_source, this, body.Position, explosion_radius, PerformAOE, spell_source.GetPotentialAllVictimTypes());
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(bullet);

            if (target.remove_me == false && target.body != null)
            {
                // The direction runs from the cloud to the target, so targets are pushed outward
                // with the bullet's density·5.
                Vector2 direction = body.Position.GetVectorToVector(target.body.Position);
                target.body.ApplyLinearImpulse(Vector2.Multiply(direction, bullet.current_density * 5), body.Position);
            }
        }
    }
}
