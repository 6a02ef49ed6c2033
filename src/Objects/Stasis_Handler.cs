/*
 * Runs the Stasis room event. The constructor places an inactive Stasis_Pickup and loads the room
 * song. EnterRoom shows the waiting enemies, makes them very heavy and unlocks the room.
 * InitialSpawn activates the enemies, locks the room, flashes the screen, applies Stasis_Buff to
 * the player and spreads the event XP across the enemies. MidJudge reports success once no enemies
 * remain, and TriggerSuccess removes player buffs with id 231, detaches the handler and shows the
 * prize popup.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;

using UberLibrary;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects.Enemies;

namespace Runers.Objects
{
    public class Stasis_Handler : EventRoomHandler
    {
        int trigger_sound = -1;

        public Stasis_Handler(Room room) : base(room)
        {
            event_name = "Stasis";
            event_description = "Can you win with powers reduced? Activating the Stasis event will unleash the enemies and curse you with reduction to all rune levels.";
            event_icon = DataLoader.event_stasis_pickup;

            var pickup = new Stasis_Pickup(this, -1);
            pickup.CreatePhysicalObject();
            pickup.active = Enums.ActiveState.Inactive;
            screen_source.objects.Add(pickup);

            room_song_id = 14;
            room_song = screen_source.ScreenManager.Content.Load<Song>(SongLibrary.songs[room_song_id].path);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");
        }

        public override void EnterRoom()
        {
            var enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(u =>
                {
                    u.ActivateDraw();
                    // A mass of 100000 means impulses barely move the enemies while they wait.
                    u.body.Mass = 100000.0f;
                }
            );
            screen_source.current_room.Unlock(true);
        }

        public override void InitialSpawn(Room room)
        {
            active = true;

            var enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(u =>
                {
                    u.Activate();
                    ((Enemy)u).RecalculateStats();
                }
            );
            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f);

            var flash = new ScriptFunction(delegate(RunersTime time, object data) 
                {
                    screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 30, DataLoader.UI_white_pixel, ((Color)data).ApplyAlpha(20), 0);
                }
            );

            var flash_script = new Script();
            // Blue, red and blue flashes run 0.1 s apart, each passed to TriggerScreenFade with 30
            // and alpha 20.
            flash_script.AddFunction(flash, 0.0f, Color.Blue);
            flash_script.AddFunction(flash, 0.1f, Color.Red);
            flash_script.AddFunction(flash, 0.2f, Color.Blue);
            screen_source.objects.Add(flash_script);

            var stasis_buff = new Stasis_Buff(RoomController.MyPlayer());
            uber_Misc.ApplyBuffSimple(RoomController.MyPlayer(), stasis_buff);

            foreach (var u in screen_source.current_room.enemies)
                u.xp += uber_Misc.Round((GetXPToAward() / screen_source.current_room.enemies.Count));
        }

        public override void TriggerSuccess()
        {
            RoomController.MyPlayer().buffs.RemoveAll(b => b.unique_object_id == 231);
            // The room's event_handler and active are cleared before base.TriggerSuccess, so the
            // room no longer refers to this handler.
            afflicted_room.event_handler = null;
            active = false;
            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));
            base.TriggerSuccess();
        }

        public override bool MidJudge()
        {
            // Success condition: the room's enemy list is empty.
            if (afflicted_room.enemies.Count == 0) return true;
            return false;
        }
    }
}
