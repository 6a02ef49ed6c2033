/*
 * Fires single pusher bullets from a random spot on a wall of the current room toward the local
 * player, with some aim jitter. Shoot creates the bullet and stores it in the inherited bullets
 * list. Update re-arms ready after the cooldown and advances or prunes those bullets. Shoot
 * neither checks ready nor returns a cooldown; every path yields 0.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects
{
    internal class Challenge_Surprisiest_Assault_Pusher_Spell : Spell
    {
        public Challenge_Surprisiest_Assault_Pusher_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(475, owner, setup, unique_id_override)
        {
            remove_me = false;
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/pusher_shoot");
            s_fire_volume = .1f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/pusher_shoot");
        }
        
        public override void Update(RunersTime time)
        {
            // ready is only ever set true here, once has_time_expired reports the cooldown spent.
            if (ready == false && UberLibrary.uber_Misc.has_time_expired(current_cooldown, fire_time, time) == true)
            {
                ready = true;
            }

            for (int i = 0; i < bullets.Count; i++)
            {
                if (bullets[i].remove_me == true)
                {
                    // Step back after removal so the next bullet is not skipped.
                    bullets.RemoveAt(i);
                    i--;
                }
                else
                {
                    bullets[i].Update(time);
                }
            }
        }

        public override float Shoot()
        {
            //min 1, Max four
            int randomrange = Globals.RandomInt(4);

            //get random point in current room
            Vector2 shootPos = screen_source.current_room.RandomSpotOnWall(randomrange, 1f);

            // Without a player body there is nothing to aim at, so no bullet is made and 0 is
            // still returned.
            if (RoomController.MyPlayer().body != null)
            {
                // The aim point is random within radius 5 of the player, so shots scatter around
                // the player instead of converging exactly on it.
                float rads = UberLibrary.uber_Misc.GetRadiansBetweenPoints(shootPos, UberLibrary.uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 5f));

                // No cast data is passed; the bullet gets null.
                Spells.Challenge_Surprisiest_Assault_Pusher_Bullet bullet = new Spells.Challenge_Surprisiest_Assault_Pusher_Bullet(this, rads, shootPos, -1, null);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            return 0;
        }
    }
}
