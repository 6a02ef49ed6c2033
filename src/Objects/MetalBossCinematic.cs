/*
 * A scripted ending in the boss room. It shakes the camera and scatters crack, pebble and dust
 * particles around the room until the player holds a Master rune. Then it locks the player and,
 * using Script.CallIn, plays a teleport charge at 1.5 s and removes the player at 3.0 s. Removing
 * the player schedules a win popup 2.5 s later, for 5.5 s in total. Accepting the popup stops the
 * music and loads the background, main menu and credits screens.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    public class MetalBossCinematic : Updatable
    {
        /// <summary>
        /// Set in the constructor and cleared by EndGame, so the rune check and the end sequence
        /// run once.
        /// </summary>
        bool is_active = false;
        
        TimeSpan last_crack_time = TimeSpan.Zero;
        TimeSpan last_pebble_time = TimeSpan.Zero;

        int pebble_particle;
        int crack_particle;
        int dust_particle;
        int teleport_particle;

        int teleport_sound;
        int teleport_charge;

        public MetalBossCinematic(PhysicsGameScreen screen)
        {
            screen_source = screen;

            pebble_particle = screen_source.RegisterPEMParticle("particles/enemies/metalboss/cinematic_pebble");
            crack_particle = screen_source.RegisterPEMParticle("particles/enemies/metalboss/cinematic_crack");
            dust_particle = screen_source.RegisterPEMParticle("particles/enemies/metalboss/cinematic_dust");
            teleport_particle = screen_source.RegisterPEMParticle("particles/enemies/metalboss/cinematic_teleport_charge");

            teleport_sound = screen_source.RegisterSEMSoundEffect("sfx/spells/teleport_shoot");
            teleport_charge = screen_source.RegisterSEMSoundEffect("sfx/spells/meditate_shoot");

            is_active = true;
            // The shake starts when the cinematic is created and is never stopped by this class.
            screen_source.TriggerCameraShake(3.0f, int.MaxValue, false);

        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if(is_active)
            {
                // The null test inside Exists skips empty rune slots. Any single Master rune is
                // enough.
                if (RoomController.MyPlayer() != null && RoomController.MyPlayer().runes.Exists(r => r != null && r.rune == Runers.Utilities.Enums.Runes.Master))
                {
                    EndGame();
                }
            }

            // The crack and pebble timers ignore is_active, so these effects keep spawning during
            // the end sequence, each at most once per 0.05 s.
            if (uber_Misc.has_time_expired(0.05f, last_crack_time, time))
            {
                last_crack_time = time.gameTime;
                screen_source.TriggerPEMParticle(crack_particle, ConvertUnits.ToDisplayUnits(screen_source.current_room.RandomPointInRoom(0.5f)));
            }
            if(uber_Misc.has_time_expired(0.05f, last_pebble_time, time))
            {
                last_pebble_time = time.gameTime;
                screen_source.TriggerPEMParticle(pebble_particle, ConvertUnits.ToDisplayUnits(screen_source.current_room.RandomPointInRoom(0.5f)));
            }

            // Dust has no timer and spawns on every Update.
            screen_source.TriggerPEMParticle(dust_particle, ConvertUnits.ToDisplayUnits(screen_source.current_room.RandomPointInRoom(0.5f)));
        }

        private void EndGame()
        {
            is_active = false;
            // Locking the player keeps them in place for the 3 s before PlayerVanish removes them.
            RoomController.MyPlayer().Lock();
            Script.CallIn(screen_source, 1.5f, StartTeleport, null);
            Script.CallIn(screen_source, 3.0f, PlayerVanish, null);
        }

        private void StartTeleport(RunersTime time, object data)
        {
            TimedEmitter.Emit(screen_source, teleport_particle, 3.0f, RoomController.MyPlayer());
            screen_source.PlaySEMSoundEffect(RoomController.MyPlayer().body.Position, teleport_charge, 0.25f);
        }

        private void PlayerVanish(RunersTime time, object data)
        {
            Player player = RoomController.MyPlayer();
            // The player may already be gone by now. The popup is scheduled either way, so the
            // game still ends.
            if (player != null)
            {
                screen_source.PlaySEMSoundEffect(player.body.Position, teleport_sound, 0.1f);
                screen_source.TriggerPEMParticle(teleport_particle, player.MyPositionInPixels);
                // The physics body is cleaned before the player is flagged for removal.
                player.CleanBody();
                player.remove_me = true;
            }
            Script.CallIn(screen_source, 2.5f, PopupEndGame, null);
        }

        private void PopupEndGame(RunersTime time, object data)
        {
            PopUpGameWinScreen popup = new PopUpGameWinScreen();
            // GameOver runs only when the popup is accepted.
            popup.OnAccept += GameOver;
            screen_source.ScreenManager.AddScreen(popup);
        }

        public void GameOver(object sender, EventArgs e)
        {
            screen_source.ScreenManager.SongStop();
            LoadingScreen.Load(screen_source.ScreenManager, false, new BackgroundScreen(), new MainMenuScreen(true), new CreditsScreen());
        }
    }
}
