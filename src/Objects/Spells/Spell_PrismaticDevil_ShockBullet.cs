/*
 * Shock orb that circles its spell's owner from a random angle and direction, and draws a fresh
 * crackle of white and yellow beams around itself on every update. It remembers the last victim it
 * collided with. When it dies other than by expiring, it looks for another target within 5 of its
 * position, excluding that victim, draws a beam from the victim to it, plays the shock sound and
 * hits it once more. It sets the spell's trail and explosion particle handles to -1.
 */
using System;

using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;

using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_PrismaticDevil_ShockBullet : Bullet
    {
        float current_angle;
        float current_radius = 2;
        Updatable victim;
        Vector2 victim_position = Vector2.Zero;
        bool clockwise = true;
  
        public Spell_PrismaticDevil_ShockBullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(108, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = source.owner.body.Position;
            // A random start angle up to 2π and a coin flip for direction give several orbs
            // different orbits.
            current_angle = Globals.RandomFloat((float)Math.PI * 2);
            clockwise = Globals.RandomInt(2) == 0;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (remove_me)
                return false;

            // The victim and its position are captured before the base collision handling runs.
            if (StandardBulletCollisionVictimCheck(b))
            {
                victim = b.Body.UserData as Updatable;
                victim_position = b.Body.Position;
            }

            return base.CollisionEvent(a, b, c);
        }

        public override void Die(bool expired)
        {
            if (remove_me)
                return;

            // Set to -1 before base.Die runs.
            spell_source.particle_explosion = -1;

            if (!expired)
                {
                    // The search centers on the orb's own position, but the beam below starts from
                    // the stored victim position.
                    Updatable target = screen_source.current_room.TargetUpdatable(body.Position, 5, victim, false, GetPotentialEntityVictimTypes());

                    if (target != null)
                    {
                        LightningDrawer l = new LightningDrawer(screen_source, true, false);
                        l.AddBeam(victim_position, target.body.Position, 3, 3, 1, Color.White, 255, 20);
                        l.AddBeam(victim_position, target.body.Position, 3, 3, 1, Color.Yellow, 255, 20);
                        screen_source.objects.Add(l);

                        screen_source.PlaySEMSoundEffect(victim_position, (spell_source as Spell_PrismaticDevil).s_shock_explode, .1f);

                        // Multiple hits are enabled only around this one OnHit, so the chained
                        // target can be struck by this bullet again, then the flag is reset.
                        bullet_data.can_hit_multiple_times = true;
                        target.OnHit(this);
                        bullet_data.can_hit_multiple_times = false;
                    }
                }

                base.Die(expired);
            
        }

        public override void Update(RunersTime time)
        {
            // Set on every frame before base.Update.
            spell_source.particle_trail = -1;
            
            base.Update(time);

            // The angle is passed by ref so the helper's change to it carries over to the next
            // update.
            HandleDevilPosition(ref current_angle, current_radius, clockwise);

            if (body != null)
            {
                LightningDrawer l = new LightningDrawer(screen_source, true, false);
                // Two passes each add a white and a yellow beam between random points within twice
                // and once the bullet size, giving four beams per frame.
                for (int i=0; i<2; i++)
                {
                    l.AddBeam(uber_Misc.RandomPointInCircle(body.Position, current_bullet_size * 2), uber_Misc.RandomPointInCircle(body.Position, current_bullet_size), 3, 3, 1, Color.White, 255, 20);
                    l.AddBeam(uber_Misc.RandomPointInCircle(body.Position, current_bullet_size * 2), uber_Misc.RandomPointInCircle(body.Position, current_bullet_size), 3, 3, 1, Color.Yellow, 255, 20);
                }
                screen_source.objects.Add(l);
            }
        }
    }
}
