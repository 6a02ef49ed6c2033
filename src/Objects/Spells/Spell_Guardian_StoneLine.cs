/*
 * Drops a line of up to five breakable stones through a random point in the current room: one at
 * the point and two on each side, 1.7 and 3.4 away, rotated by angle + 90 and angle − 90. Every
 * candidate stone is built first and then thrown away if the spell is not ready, if 25 stones are
 * already tracked, if the spot is outside the room bounds or if it touches an object. rock_list is
 * shared by both steps: Update prunes removed stones from it, and DoSubShoot uses it for the
 * 25-stone cap.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_StoneLine : Spell
    {
        List<Destructible_Guardian_StoneLine_Stone> rock_list;
        public Spell_Guardian_StoneLine(Updatable owner, bool setup, int unique_id_override)
            : base(374, owner, setup, unique_id_override)
        {
            rock_list = new List<Destructible_Guardian_StoneLine_Stone>();
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/stone_place");
            s_fire_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/stone_place");
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // After RemoveAt, the i-- keeps the loop from skipping the element that shifts into
            // slot i.
            for (int i = 0; i < rock_list.Count; i++)
            {
                if (rock_list[i].remove_me)
                {
                    rock_list.RemoveAt(i);
                    i--;
                    continue;
                }
            }
        }
        public override float Shoot()
        {
            // This check runs before any stone is placed; ready is cleared only after all five
            // sub-shots, because DoSubShoot rejects every stone once ready is false.
            if (!ready) { return 0; }
            Vector2 position = screen_source.current_room.RandomPointInRoom(2);
            float angle = Globals.RandomFloatBetween(0, 360);
            
            DoSubShoot(position);
            Vector2 offset;

            offset = uber_Misc.RotateAboutOrigin(position + new Vector2(1.7f, 0), position, angle + 90);
            DoSubShoot(offset);
            offset = uber_Misc.RotateAboutOrigin(position + new Vector2(3.4f, 0), position, angle + 90);
            DoSubShoot(offset);

            offset = uber_Misc.RotateAboutOrigin(position + new Vector2(1.7f, 0), position, angle - 90);
            DoSubShoot(offset);
            offset = uber_Misc.RotateAboutOrigin(position + new Vector2(3.4f, 0), position, angle - 90);
            DoSubShoot(offset);

            fire_time = screen_source.time.gameTime;
            //reset the cooldown and mark as not ready
            current_cooldown = GetCurrentCooldown();
            ready = false;
            // The sound plays at the centre point even if the centre stone was rejected.
            screen_source.PlaySEMSoundEffect(position, s_fire, s_fire_volume, 0);
            return GetCurrentGlobalCooldown();
        }
        void DoSubShoot(Vector2 position)
        {
            // The stone is built before the checks so that its body can be tested for contacts;
            // each rejection disposes that body.
            Destructible_Guardian_StoneLine_Stone guard = new Destructible_Guardian_StoneLine_Stone(this, position, -1);
            // For example, with 23 tracked stones, two more are accepted and any later candidates
            // in the same cast are disposed.
            if (!ready || rock_list.Count >= 25)
            {
                guard.body.Dispose();
                return;
            }
            if (!screen_source.current_room.InsideRoomBounds(position, 0.5f))
            {
                guard.body.Dispose();
                return;
            }
            // Contact with any object of these five kinds blocks placement.
            UpdatableType[] ACTCs = 
            {
                UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Pickup, 
                UpdatableType.Bullet , UpdatableType.Destructible
            };
            bool intersects = guard.BodyContactsObject(screen_source.current_room.GetAllObjects(ACTCs), ACTCs);
            if (intersects)
            {
                guard.body.Dispose();
                return;
            }
            // Only stones that pass every check are finalized and added both to the spell's list
            // and to the screen's objects.
            guard.FinalizeSetup();
            rock_list.Add(guard);
            screen_source.objects.Add(guard);
            screen_source.TriggerPEMParticle(particle_explosion, guard.MyPositionInPixels);
            
        }
    }
}
