/*
 * Fires assault bullets from random wall spots of the current room toward the local player, at
 * three speeds. Shoot uses the bullet's own default speed, ShootSlow forces 50 and ShootMedium
 * forces 75. All three follow the same path: pick a wall with Globals.RandomInt(4), take a spot
 * with 0.65 as the second argument, and aim at a jittered point near the player's body. Each then
 * finalizes the bullet and keeps it in bullets. Update re-arms ready after the cooldown and ticks
 * or prunes the bullets. None of the shooters checks ready, and each returns 0.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects
{
    internal class Challenge_Surprisiest_Assault_Spell : Spell
    {
        public Challenge_Surprisiest_Assault_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(474, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_explode");
            s_explode_volume = .1f;

            //particles
            particle_explosion = screen_source.RegisterPEMParticle("particles/non_spell_xml/surprise_assault_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/non_spell_xml/surprise_assault_shoot");
        }

        public override void Update(RunersTime time)
        {
            // ready is only ever set true in this method, after has_time_expired reports true.
            if (ready == false && UberLibrary.uber_Misc.has_time_expired(current_cooldown, fire_time, time) == true)
            {
                ready = true;
            }

            for (int i = 0; i < bullets.Count; i++)
            {
                if (bullets[i].remove_me == true)
                {
                    // Decrementing i after RemoveAt makes the loop revisit the slot the next
                    // bullet shifted into.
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
            Vector2 shootPos = screen_source.current_room.RandomSpotOnWall(randomrange, .65f);

            // 0.65 is passed to RandomSpotOnWall where the pusher spell passes 1; with no player
            // body, 0 is returned without firing.
            if (RoomController.MyPlayer().body != null)
            {
                // The aim point is jittered within radius 5 of the player's position.
                float rads = UberLibrary.uber_Misc.GetRadiansBetweenPoints(shootPos, UberLibrary.uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 5f));

                Challenge_Surprisiest_Assault_Bullet bullet = new Challenge_Surprisiest_Assault_Bullet(this, rads, shootPos, -1, null);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            return 0;
        }

        public float ShootSlow()
        {
            //min 1, Max four
            int randomrange = Globals.RandomInt(4);

            //get random point in current room
            Vector2 shootPos = screen_source.current_room.RandomSpotOnWall(randomrange, .65f);

            if (RoomController.MyPlayer().body != null)
            {
                float rads = UberLibrary.uber_Misc.GetRadiansBetweenPoints(shootPos, UberLibrary.uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 5f));

                Challenge_Surprisiest_Assault_Bullet bullet = new Challenge_Surprisiest_Assault_Bullet(this, rads, shootPos, -1, null);
                // All three speed fields, including the one on bullet_data, are overwritten before
                // FinalizeSetup, so whatever setup reads sees 50 instead of the bullet's default.
                bullet.current_bullet_speed = 50;
                bullet.base_bullet_speed = 50;
                bullet.bullet_data.base_bullet_speed = 50;
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            return 0;
        }

        public float ShootMedium()
        {
            //min 1, Max four
            int randomrange = Globals.RandomInt(4);

            //get random point in current room
            Vector2 shootPos = screen_source.current_room.RandomSpotOnWall(randomrange, .65f);

            if (RoomController.MyPlayer().body != null)
            {
                float rads = UberLibrary.uber_Misc.GetRadiansBetweenPoints(shootPos, UberLibrary.uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 5f));

                Challenge_Surprisiest_Assault_Bullet bullet = new Challenge_Surprisiest_Assault_Bullet(this, rads, shootPos, -1, null);
                // Same override as ShootSlow but with 75; the rest of the path matches Shoot.
                bullet.current_bullet_speed = 75;
                bullet.base_bullet_speed = 75;
                bullet.bullet_data.base_bullet_speed = 75;
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            return 0;
        }
    }
}
