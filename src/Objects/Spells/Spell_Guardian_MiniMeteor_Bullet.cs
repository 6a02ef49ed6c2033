/*
 * Meteor that strikes a fixed position after a delay. The body sits at the given position with no
 * collision category. It shows particle_trail2 there and plays the fire sound at the owner. One
 * second later a scheduled delegate runs two area hits, the explosion effects and a brown ring,
 * then kills the bullet.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_MiniMeteor_Bullet : Bullet
    {
        public Spell_Guardian_MiniMeteor_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(266, unique_id_override, source, cast_data)
        {
            // With Category.None the body takes part in no bullet collisions; all damage comes
            // from the area hits.
            CreateStandardBody(Category.None);

            body.Position = position;
            SetDirectionRotationInstant(body.Position);
            immune_to_forces = true;

            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);

            ScriptFunction function1 = delegate(RunersTime time, object data)
            {
                // The blast is skipped if the body is gone by the time the timer fires.
                if (body != null)
                {
                    // The outer ring, three times the bullet size, deals damage and knockback. The
                    // inner ring, one bullet size, applies the buff. A target in the middle gets
                    // both, big hit first.
                    uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size*3, BigAOEHit, GetPotentialAllVictimTypes());
                    uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size, SmallAOEHit, GetPotentialAllVictimTypes());

                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);

                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

                    LightningDrawer lightning = new LightningDrawer(screen_source, true, false);
                    lightning.AddCircle(body.Position, current_bullet_size*3, 2, Color.Brown, 128, 10);

                    screen_source.objects.Add(lightning);

                    Die(true);
                }
            };

            Script.CallIn(screen_source, 1, function1);

            // Reads the owner's body, so the owner must still have a body when the meteor is
            // created.
            screen_source.PlaySEMSoundEffect(spell_source.owner.body.Position, source.s_fire, source.s_fire_volume, 0);
        }

        public void BigAOEHit(Updatable source, Updatable target)
        {
            target.OnHit(this);

            if (target.remove_me == false && target.body != null)
            {
                Vector2 direction = body.Position.GetVectorToVector(target.body.Position);
                // The direction points from the meteor to the target, so targets are pushed
                // outward, with strength current_density·5.
                target.body.ApplyLinearImpulse(Vector2.Multiply(direction, current_density * 5), body.Position);
            }

        }

        public void SmallAOEHit(Updatable source, Updatable target)
        {
            // Each target gets its own buff instance, with this meteor as its source.
            Spell_Guardian_MiniMeteor_Buff my_buff = new Spell_Guardian_MiniMeteor_Buff(this);

            target.ApplyBuffSimple(my_buff);
        }
    }
}
