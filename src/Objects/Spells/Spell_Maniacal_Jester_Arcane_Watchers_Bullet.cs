/*
 * Defines a watcher bullet that appears at a random point in the room, waits, and then launches
 * once at the nearest valid victim within a small radius. Update makes it eligible to seek one
 * second after fire_time. enemySpotted then stops any further searching after the first push.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Arcane_Watchers_Bullet : Bullet
    {
        private bool enemySpotted = false;
        private bool can_seek;
        /// <summary>
        /// seek_range is the search radius, in simulation units, passed to FindNearestUpdatable.
        /// </summary>
        private float seek_range = 2;

        public Spell_Maniacal_Jester_Arcane_Watchers_Bullet(Spell source, int unique_id_override, SpellCastData cast_data) : base(247, unique_id_override, source, cast_data) 
        {
            CreateStandardBody(Category.Cat3);
            // The watcher spawns at a random point in the room instead of at the caster, and shows
            // the spell's second trail particle there.
            body.Position = screen_source.current_room.RandomPointInRoom();
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
        }

        override public void Update(RunersTime time)
        {
            base.Update(time);

            if (uber_Misc.has_time_expired(1, fire_time, time))
                can_seek = true;

            // The null check on body covers a bullet whose body has already been removed. Without
            // it, the search would read a missing position.
            if (can_seek && !enemySpotted && body != null)
            {
                Updatable victim = screen_source.current_room.FindNearestUpdatable(body.Position, seek_range, GetPotentialEntityVictimTypes());
                if (victim != null)
                {
                    // Setting this first means only one force is ever applied. After that the
                    // bullet drifts along that push and no longer tracks the victim.
                    enemySpotted = true;
                    Vector2 direction = uber_Misc.GetVectorToVector(body.Position, victim.body.Position);
                    ApplyForce(direction, base_bullet_speed);
                }
            }
        }
    }
}
