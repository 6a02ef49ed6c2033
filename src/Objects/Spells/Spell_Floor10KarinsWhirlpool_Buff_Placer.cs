/*
 * Places a whirlpool that swirls everything touching it. While the placer is live and has a body,
 * each Update turns and rescales the puddle emitter, emits at the placer's position, and pushes
 * each player and enemy in contact sideways. The push is stronger near the centre and weaker
 * farther out.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Floor10KarinsWhirlpool_Buff_Placer : BuffPlacer
    {
        float current_rot;
        float force = 30f;

        public Spell_Floor10KarinsWhirlpool_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(76, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void Update(Runers.Utilities.RunersTime time)
        {
            base.Update(time);

            if (!remove_me && !buffering && body != null)
            {
                // Release rotation drops 0.1 rad per update. The final scale follows visual_scale,
                // e.g. 0.5 gives 230.
                current_rot -= 0.1f;
                (screen_source.GetPEMEmitter(spell_source.particle_placer_puddle)[0]).ReleaseRotation.Value = current_rot;
                ((screen_source.GetPEMEmitter(spell_source.particle_placer_puddle)[0]).Modifiers[0] as ProjectMercury.Modifiers.ScaleModifier).UltimateScale = 460f * visual_scale;
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels);

                List<Updatable> things_to_push = new List<Updatable>();
                things_to_push.AddRange(player_contacts);
                things_to_push.AddRange(enemy_contacts);

                foreach (Updatable u in things_to_push)
                {
                    if (u != null)
                    {
                        if (u.body != null)
                        {
                            float distance = Vector2.Distance(body.Position, u.body.Position);
                            // Lerp gives 30 at the centre, 22.5 at half of current_bullet_size and
                            // 15 at the full size. MathHelper.Lerp does not clamp, so larger
                            // ratios fall below 15.
                            float force2 = MathHelper.Lerp(force, force / 2, distance/current_bullet_size);
                            Vector2 result = uber_Misc.GetVectorToVector(u.body.Position, body.Position);
                            // The inward vector is turned by π/2 − 0.40, about 1.17 rad, so the
                            // push is mostly tangential with a slight inward part.
                            uber_Misc.RotateVector(ref result, MathHelper.PiOver2 - 0.40f); 
                            u.ApplyForce(result, force2);
                        }
                    }
                }
            }
        }

    }
}
