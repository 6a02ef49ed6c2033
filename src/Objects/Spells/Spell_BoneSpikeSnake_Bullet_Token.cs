/*
 * A path-following token that starts on the spell owner's position. Every 0.05 seconds while it
 * has a body, it drops a Spell_BoneSpike_Bullet at its own position into the spell's bullet list,
 * so spikes trace its route. Its path is twenty random points inside the current room.
 */
using Runers.Objects.Spells;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using UberLibrary;
using Runers.Framework;

namespace Runers.Objects.Spells
{
    class Spell_BoneSpikeSnake_Bullet_Token : Bullet
    {
        TimeSpan last_place_time = TimeSpan.Zero;

        public Spell_BoneSpikeSnake_Bullet_Token(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(304, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            body.Position = spell_source.owner.body.Position;
            SetDirectionRotationStandard(direction_radians);

            apply_force_when_finalized = true;

            handles_room_bounds = false;

            // Needs a current room. Each point is stored as an offset from the start, with the X
            // difference taken as body minus spawn and the Y difference as spawn minus body.
            for (int k = 0; k < 20; k++)
            {
                Vector2 spawn = screen_source.current_room.RandomPointInRoom();
                AddPathPoint(body.Position.X - spawn.X, spawn.Y - body.Position.Y, 1); //compensating for sprite direction
            }
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            //does damage automatically
            return false;
        }

        /// <summary>
        /// Repeated calls do nothing once remove_me is set.
        /// </summary>
        public void Die()
        {
            if (!remove_me)
            {
                CleanBody();
                remove_me = true;
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                // The interval is fixed at 0.05 s. It does not shrink like the circle token's
                // interval.
                if (uber_Misc.has_time_expired(0.05f, last_place_time, time))
                {
                    last_place_time = time.gameTime;

                    // The spike copies the token's direction and cast data and is finalized before
                    // joining the spell's bullets.
                    Spell_BoneSpike_Bullet sbsb = new Spell_BoneSpike_Bullet(spell_source, body.Position, -1, spell_cast_data);
                    sbsb.direction = direction;
                    sbsb.FinalizeSetup();
                    spell_source.bullets.Add(sbsb);
                }
            }
        }
    }
}
