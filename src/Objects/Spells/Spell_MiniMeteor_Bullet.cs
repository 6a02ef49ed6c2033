/*
 * A delayed area strike. It appears at a given point with a body that has no collision category
 * and ignores forces, then shows a warning particle. One second later, if the body still exists,
 * it runs two area hits around its position, plays the explosion effect and sound, adds a brown
 * ring and dies. The outer hit damages targets and pushes them away, and the inner hit applies a
 * buff. Size comes from spell component 0.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using ProjectMercury.Emitters;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_MiniMeteor_Bullet : Bullet
    {
        private Vector2 target = Vector2.Zero;

        public Spell_MiniMeteor_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(25, unique_id_override, source, cast_data)
        {
            // With Category.None the body does not collide, so damage comes only from the AOEHit
            // calls in the timer.
            CreateStandardBody(Category.None);
            body.Position = position;

            SetDirectionRotationInstant(body.Position);
            immune_to_forces = true;

            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
            // Runs once after one second; the null check skips the blast when the body is already
            // gone.
            Script.CallIn(screen_source, 1f, delegate(RunersTime time, object data)
            {
                if (body != null)
                {
                    // The outer radius is three times the bullet size and the inner one equals it,
                    // e.g. size 2 gives 6 and 2.
                    uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size * 3f, BigAOEHit, GetPotentialAllVictimTypes());
                    uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size * 1f, SmallAOEHit, GetPotentialAllVictimTypes());
                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

                    LightningDrawer c = new LightningDrawer(screen_source, true, false);
                    c.AddCircle(body.Position, current_bullet_size * 3, 2, Color.Brown, 128, 10);
                    screen_source.objects.Add(c);

                    Die(true);
                }
            }, null);
            // The fire sound plays at the owner's position, not at the impact point.
            screen_source.PlaySEMSoundEffect(spell_source.owner.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletSize()
        {
            return (GetComponent(spell_source, 0) * spell_cast_data.bullet_size);
        }

        public void BigAOEHit(Updatable source, Updatable target)
        {
            target.OnHit(this);
            // A push is given only when the target survived the hit and still has a body: an
            // impulse along the vector from the blast centre to the target, scaled by
            // current_density * 5.
            if (!target.remove_me && target.body != null)
            {
                Vector2 dir = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                target.body.ApplyLinearImpulse(Vector2.Multiply(dir, current_density * 5), body.Position);
            }
        }

        public void SmallAOEHit(Updatable source, Updatable target)
        {
            // A new buff object is made for each target the inner hit reaches.
            Buffs.Spell_MiniMeteor_Buff b = new Buffs.Spell_MiniMeteor_Buff(this);
            uber_Misc.ApplyBuffSimple(target, b);
        }
    }
}
