/*
 * Fires bullets from a random point on one of the room's four walls toward a random spot within 5
 * units of the local player, and keeps those bullets updated until their remove_me flag is set.
 * Setup registers the shoot and explode sounds and the explosion and trail particles with the
 * screen, so it must run before any bullet is created. Shoot, ShootSlow and ShootMedium share the
 * same spawn and aim steps and differ only in the speed written into the bullet before
 * FinalizeSetup. Update raises the ready flag once the cooldown has passed and prunes the shared
 * bullet list.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Challenge_Surprisier_Assault_Spell : Spell
    {
        /// <summary>
        /// Passes the fixed id 401 to Spell along with the owner, setup flag and id override; the
        /// body adds nothing.
        /// </summary>
        public Challenge_Surprisier_Assault_Spell(Updatable owner, bool setup, int unique_id_override) : base(401, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/non_spell_xml/surprise_assault_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/non_spell_xml/surprise_assault_shoot");
        }

        /// <summary>
        /// The ready flag is only raised here, once current_cooldown has elapsed since fire_time;
        /// this class never lowers it.
        /// </summary>
        public override void Update(RunersTime time)
        {
            if (ready == false)
            {
                if (uber_Misc.has_time_expired(current_cooldown, fire_time, time))
                {
                    ready = true;
                }
            }

            // Removing at i and then decrementing i stops the loop from skipping the bullet that
            // shifts into slot i. With bullets A and B where A is flagged, A is removed, i returns
            // to 0, and B is still updated in the same pass.
            for (int i = 0; i < bullets.Count; ++i)
            {
                if (bullets[i].remove_me)
                {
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
            // RandomInt(4) picks the wall index given to RandomSpotOnWall, and 0.65 is passed as
            // its second argument.
            int wall = Globals.RandomInt(4);

            Vector2 pos = screen_source.current_room.RandomSpotOnWall(wall, 0.65f);

            // When the player has no body, no bullet is made, but the method still returns 0.
            if (!(RoomController.MyPlayer().body == null))
            {
                float rads = uber_Misc.GetRadiansBetweenPoints(pos, uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 5f));
                Challenge_Surprisier_Assault_Bullet bullet = new Challenge_Surprisier_Assault_Bullet(this, rads, pos, -1, null);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }

            return 0;
        }

        public float ShootSlow()
        {
            int wall = Globals.RandomInt(4);

            Vector2 pos = screen_source.current_room.RandomSpotOnWall(wall, 0.65f);

            if (!(RoomController.MyPlayer().body == null))
            {
                float rads = uber_Misc.GetRadiansBetweenPoints(pos, uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 5f));
                Challenge_Surprisier_Assault_Bullet bullet = new Challenge_Surprisier_Assault_Bullet(this, rads, pos, -1, null);
                // All three speed fields are set to 50 before FinalizeSetup, so the bullet is
                // finalized at the slower speed; ShootMedium does the same with 75.
                bullet.current_bullet_speed = 50f;
                bullet.base_bullet_speed = 50f;
                bullet.bullet_data.base_bullet_speed = 50f;
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }

            return 0;
        }

        public float ShootMedium()
        {
            int wall = Globals.RandomInt(4);

            Vector2 pos = screen_source.current_room.RandomSpotOnWall(wall, 0.65f);

            if (!(RoomController.MyPlayer().body == null))
            {
                float rads = uber_Misc.GetRadiansBetweenPoints(pos, uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 5f));
                Challenge_Surprisier_Assault_Bullet bullet = new Challenge_Surprisier_Assault_Bullet(this, rads, pos, -1, null);
                bullet.current_bullet_speed = 75f;
                bullet.base_bullet_speed = 75f;
                bullet.bullet_data.base_bullet_speed = 75f;
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }

            return 0;
        }
    }
}
