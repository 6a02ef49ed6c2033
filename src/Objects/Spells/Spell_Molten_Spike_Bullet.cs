/*
 * A molten spike projectile that leaves a growing buff placer at its last position when it dies.
 * The placer starts with a circle fixture the size of the bullet. While not buffering, it grows
 * that circle by 0.02 * visual_scale per update until it reaches 5 * visual_scale. As it grows, it
 * lowers its Spell_Molten_Spike_Buff damage multiplier. Its puddle particle scales with its
 * current size relative to its starting size.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Collision.Shapes;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Molten_Spike_Bullet : Bullet
    {
        bool expire_me;

        float scale_factor = 1.5f;

        Sprite sprite;

        float rotation;

        public Spell_Molten_Spike_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(317, unique_id_override, source, cast_data)
        {
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/dinixia_star"));

            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override void Die(bool expired)
        {
            // After the first call, later calls return before another placer is created.
            if (remove_me)
            {
                return;
            }

            // The placer is created at LastPosition, finalized and added to the screen's objects
            // before base.Die runs.
            Spell_Molten_Spike_BuffPlacer bp = new Spell_Molten_Spike_BuffPlacer(spell_source, LastPosition, -1, spell_cast_data);
            bp.FinalizeSetup();
            screen_source.objects.Add(bp);
            
            base.Die(expired); 
        }
    }

    class Spell_Molten_Spike_BuffPlacer : BuffPlacer
    {
        float grow_rate;
        float min_size;
        float current_size;
        float max_size;

        public Spell_Molten_Spike_BuffPlacer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(65, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Buffs.Spell_Molten_Spike_Buff(this));
            max_size = 5;

            // Growth starts from the bullet's current size, which is also the reference for
            // particle scale.
            min_size = current_bullet_size;

            //max_size is currently width of tile
            max_size = max_size * visual_scale;

            current_size = min_size;

            ((body.FixtureList[0].Shape as CircleShape).Radius) = current_size;

            body.Position = position;

            // Growth per update. With visual_scale 1, going from 0.5 to the maximum of 5 takes 225
            // updates.
            grow_rate = 0.02f * visual_scale;
        }

        public override void Update(RunersTime time)
        {
            if (!remove_me && body != null)
            {
                if(current_size < max_size && !buffering)
                {
                    // Example with visual_scale 1 and a maximum of 5: the damage multiplier is 1 -
                    // (size - 0.5) / 5, which gives 1 at size 0.5, 0.5 at size 3 and 0.1 at size
                    // 5.
                    current_size += grow_rate;
                    (body.FixtureList[0].Shape as CircleShape).Radius = current_size;

                    //account for overlapping placements; weaker this way
                    (applies_on_contact[0] as Spell_Molten_Spike_Buff).damage_multiplier = 1 - (current_size - 0.5f) / max_size;

                    body.Position = body.Position; // a little hacky; things are not  being added on the new max
                }

                // Particle scale is visual_scale times current/min size. A placer that has doubled
                // its size emits at double scale.
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale * (current_size / min_size));
            }
            
            // base.Update runs on every call, after growth, including once the placer is removed.
            base.Update(time);
        }
    }
}
