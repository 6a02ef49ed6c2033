/*
 * Casting scatters twenty pickups at random points in the room, all tied to one freshly copied
 * buff, and queues that buff for later. Shoot appends to two parallel lists, spell_buffs and
 * grab_times. Update walks those lists every frame. Once a buff's grab time has passed since it
 * was applied, that buff becomes the only entry of applies_on_enemy and is applied to every
 * potential victim in the room, followed by a fade, a camera shake and a sound. Index i in one
 * list pairs with index i in the other, so entries are added and removed together.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using System.Collections.Generic;
using UberLibrary;




namespace Runers.Objects.Spells
{
    class Spell_VispersOffering : Spell
    {
        /// <summary>
        /// Buffs still waiting to fire, one per cast, kept parallel to grab_times; Update removes
        /// each entry once its wait ends.
        /// </summary>
        List<Buff> spell_buffs;
        List<float> grab_times;
        public Spell_VispersOffering(Updatable owner, bool setup, int unique_id_override)
            : base(271, owner, setup, unique_id_override)
        {
            spell_buffs = new List<Buff>();
            grab_times = new List<float>();
        }

        public override void Setup()
        {
            base.Setup();
            // s_fire plays on a successful cast and s_explode when a queued buff fires, both at
            // 0.1 volume.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vispers_offering_start");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/vispers_offering_trigger");
            s_explode_volume = 0.1f;

        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            for (int i = 0; i < spell_buffs.Count; i++)
            {
                // The wait is component 2 as read at cast time, measured from time_applied, which
                // Shoot sets from gameTime.
                if(uber_Misc.has_time_expired(grab_times[i], spell_buffs[i].time_applied, time))
                {
                    // The list is cleared first so ApplyBuffs sees only this one buff, not one
                    // left over from an earlier firing.
                    applies_on_enemy.Clear();
                    applies_on_enemy.Add(spell_buffs[i]);

                    foreach(Entity victim in screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes()))
                    {
                        uber_Misc.ApplyBuffs(victim, this, Enums.BuffSourceList.AppliesOnHit);
                    }

                    // Both lists are trimmed at the same index so they stay paired. After RemoveAt
                    // the next entry shifts down into slot i, and i-- makes the loop test it too;
                    // e.g. if two entries expire together, both fire in the same frame.
                    grab_times.RemoveAt(i);
                    spell_buffs.RemoveAt(i);
                    i--;

                    screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 30, DataLoader.UI_white_pixel, uber_Misc.ApplyAlpha(Color.Black, 120), 0);
                    screen_source.TriggerCameraShake(4f, 0.5f);
                    screen_source.PlaySEMSoundEffect(Vector2.Zero, s_explode, s_explode_volume, s_explode_cooldown);

                    
                }
            }
        }

        public override float Shoot()
        {
            // If the readiness check fails, the method returns 0 and nothing is created or queued.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_VispersOffering_Buff new_buff = new Spell_VispersOffering_Buff(this);
            // The deep copy gives this cast its own buff_data, and the unique id and time_applied
            // set next tell it apart from other casts still pending.
            new_buff.buff_data = new_buff.buff_data.DeepCopy();
            new_buff.unique_instance_id = RoomController.NextBuffUniqueID();

            new_buff.time_applied = screen_source.time.gameTime;

            spell_buffs.Add(new_buff);

            // Component 0 is the single value every pickup receives for its stat. Component 2 is
            // both the wait before the buff fires and each pickup's duration.
            float component = GetComponent(this, 0);
            grab_times.Add(GetComponent(this, 2));

            for(int i = 0; i < 20; i++)
            {
                Pickup_VisperOffering new_pickup = new Pickup_VisperOffering(screen_source, new_buff, -1);
                // i % 10 picks one of ten stats, so each stat gets exactly two pickups; e.g. i = 3
                // and i = 13 both set body_density.
                switch(i%10)
                {
                    case 0:
                        new_pickup.move_speed = component;
                        break;
                     case 1:
                        new_pickup.damage_output = component;
                        break;
                     case 2:
                        new_pickup.damage_input = component;
                        break;
                     case 3:
                        new_pickup.body_density = component;
                        break;
                     case 4:
                        new_pickup.cd = component;
                        break;
                     case 5:
                        new_pickup.gcd = component;
                        break;
                     case 6:
                        new_pickup.bullet_duration = component;
                        break;
                     case 7:
                        new_pickup.bullet_density = component;
                        break;
                     case 8:
                        new_pickup.bullet_speed = component;
                        break;
                     case 9:
                        new_pickup.bullet_size = component;
                        break;
                }
                new_pickup.CreatePhysicalObject();

                // The position is random inside the room walls, inset by 2 on each side.
                new_pickup.body.Position = new Vector2(Globals.RandomFloatBetween(screen_source.current_room.RoomWallLeft + 2f, screen_source.current_room.RoomWallRight - 2f), Globals.RandomFloatBetween(screen_source.current_room.RoomWallTop + 2f, screen_source.current_room.RoomWallBottom - 2f));
                // The last entry of grab_times is the one just added for this cast.
                new_pickup.duration = grab_times[grab_times.Count-1];

                screen_source.objects.Add(new_pickup);

            }

            screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 15, DataLoader.UI_white_pixel, uber_Misc.ApplyAlpha(Color.Black, 120), 0);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
