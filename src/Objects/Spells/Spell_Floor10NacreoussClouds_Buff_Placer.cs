/*
 * Places a cloud that shoves away every player and enemy it touches. Each Update, until the placer
 * is removed, it emits its puddle particle. For each contact it applies a force of 800 away from
 * the cloud's centre, plays the second fire sound and emits the explosion particle there.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Floor10NacreoussClouds_Buff_Placer : BuffPlacer
    {
        float force = 800;

        public Spell_Floor10NacreoussClouds_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(77, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            body.Position = position;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels);

                List<Updatable> things_to_push = new List<Updatable>();
                things_to_push.AddRange(player_contacts);
                things_to_push.AddRange(enemy_contacts);

                foreach (Updatable u in things_to_push)
                {    
                if (u.body != null)
                    {
                        Vector2 result = uber_Misc.GetVectorToVector(u.body.Position, body.Position);
                        // result points from the contact toward the cloud, so negating it gives
                        // the outward push. The push, sound and particle repeat every update while
                        // contact lasts.
                        u.ApplyForce(-result, force);
                        screen_source.PlaySEMSoundEffect(u.body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
                        screen_source.TriggerPEMParticle(spell_source.particle_explosion, u.MyPositionInPixels);
                    }
                }

                
            }
        }

    }
}
