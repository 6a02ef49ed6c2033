/*
 * Bullet with data 267 created at a given position, with no collision category and immune to
 * forces, so it never touches anything directly. Creating it shows the trail particle and plays
 * the fire sound at the owner. A script then, after 1, hits every potential victim within
 * current_bullet_size, shows the explosion particle, plays its sound, draws a brown circle and
 * kills the bullet. The body check skips all of this if the body is already gone.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using Runers.Utilities;


namespace Runers.Objects.Spells
{
    class Spell_Guardian_Overcharged_MiniMeteor_Bullet : Bullet
    {
        public Spell_Guardian_Overcharged_MiniMeteor_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(267, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.None);
            body.Position = position;
            SetDirectionRotationInstant(body.Position);
            immune_to_forces = true;


            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);


            ScriptFunction sf = delegate(RunersTime time, object data)
            {
                if (body != null)
                {
                    uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size, BigAOEHit, GetPotentialAllVictimTypes());
                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

                    LightningDrawer ld = new LightningDrawer(screen_source, true, false);
                    ld.AddCircle(body.Position, current_bullet_size, 2, Color.Brown, 128, 10);
                    screen_source.objects.Add(ld);

                    Die(true);
                }
            };
            Script.CallIn(screen_source, 1, sf, null);

            screen_source.PlaySEMSoundEffect(spell_source.owner.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        /// <summary>
        /// AOE callback: hits the target, then pushes it along GetVectorToVector from the blast
        /// centre to the target. The impulse is scaled by current_density times 5, so density 2
        /// gives strength 10.
        /// </summary>
        public void BigAOEHit(Updatable source, Updatable target)
        {
            target.OnHit(this);
            // OnHit can remove or strip the target, so the push is applied only if the target is
            // still alive and has a body.
            if (!target.remove_me && target.body != null)
            {
                Vector2 dir = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                target.body.ApplyLinearImpulse(Vector2.Multiply(dir, current_density * 5), body.Position);
            }
        }
    }
}
