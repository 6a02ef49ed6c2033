/*
 * Draws one frame of a run: the floor tiles and objects in world space through the camera, then
 * the HUD in virtual screen space. World drawing goes in layers, each later one over the earlier:
 * tiles under objects, low particles, ground drawers, objects, tiles over objects, high particles,
 * then boss and event drawing. The HUD reads the player, the current room and the Globals options
 * each frame. Which panels show depends on map_shown, map_held and statistics_held, which
 * HandleInput sets. Each pass opens and closes its own SpriteBatch, so the order of calls is the
 * order of layers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// Drawing of the floor and the HUD.
    /// </summary>
    public partial class PhysicsGameScreen
    {
        /// <summary>
        /// map_shown flips on each new press of the map key and map_held follows the key while it
        /// is down; Globals.map_toggle picks which one counts.
        /// </summary>
        private bool map_shown;
        private bool map_held;
        private bool statistics_held;

        public override void Draw(GameTime gameTime)
        {
            // Before LoadContent has made the world and the first room there is nothing to draw.
            if (World == null || current_room == null)
                return;

            SpriteBatch batch = ScreenManager.SpriteBatch;
            // Camera view combined with the resolution scaling; the world passes use it, while the
            // HUD uses the plain resolution matrix so it stays fixed on screen.
            Matrix view = Resolution.getTransformationMatrix(Camera.View);
            if (ScreenManager.Krypton != null)
            {
                // The light map is set up with the camera's simulation-unit view and projection
                // before anything is drawn.
                ScreenManager.Krypton.Matrix = Camera.SimView * Camera.SimProjection;
                ScreenManager.Krypton.LightMapPrepare();
            }

            // The floor of the room, and of the one the camera leaves.
            Effect floor_effect = null;
            // The floor effect is used only while a technique is set; the over-object tile pass at
            // 339 always draws without an effect.
            if (current_tech != null && draw_effect != null)
            {
                draw_effect.CurrentTechnique = current_tech;
                floor_effect = draw_effect;
            }
            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, floor_effect, view);
            // The room being left is drawn first so the current room lies over it during the pan;
            // DrawRoomTiles skips a null room, so once the pan ends only the current room is
            // drawn.
            DrawRoomTiles(previous_room, false);
            DrawRoomTiles(current_room, false);
            batch.End();

            DrawParticles(ParticleDepth.UnderObjects);

            // Flagged entries are dropped here, and i-- keeps the entry that slides into slot i
            // from being skipped. Only entries whose active flags include Draw are drawn.
            for (int i = 0; i < ground_draw.Count; i++)
            {
                if (ground_draw[i].remove_me)
                {
                    ground_draw.RemoveAt(i--);
                    continue;
                }
                if ((ground_draw[i].active & ActiveState.Draw) == ActiveState.Draw)
                    ground_draw[i].DrawGround(time);
            }

            // Removed objects are only skipped here; Update takes them out of the list.
            for (int i = 0; i < objects.Count; i++)
            {
                if (!objects[i].remove_me && (objects[i].active & ActiveState.Draw) == ActiveState.Draw)
                    objects[i].Draw(time);
            }

            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, view);
            DrawRoomTiles(previous_room, true);
            DrawRoomTiles(current_room, true);
            batch.End();

            DrawParticles(ParticleDepth.OverObjects);

            if (boss_handler != null)
                boss_handler.Draw();
            // When the room's event handler is the boss handler itself, it has already been drawn
            // just above and is not drawn twice.
            if (current_room.event_handler != null && current_room.event_handler != boss_handler)
                current_room.event_handler.Draw();

            sh.Draw(batch, Camera.View);

            // The HUD comes before the fade so a fade to colour also covers the HUD.
            DrawHUD(gameTime);
            FadeToColorDraw();
            PostDraw(gameTime);
        }

        private void DrawRoomTiles(Room room, bool post)
        {
            if (room == null)
                return;
            foreach (RoomGridObject o in room.grid_objects)
                o.Draw(post);
        }

        #region HUD

        /// <summary>
        /// With no player there is no HUD at all, not even the top strip.
        /// </summary>
        private void DrawHUD(GameTime gameTime)
        {
            Player player = RoomController.MyPlayer();
            if (player == null)
                return;

            SpriteBatch batch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Fonts.DetailsFont;
            Texture2D pixel = DataLoader.UI_white_pixel;

            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            // Background strip as tall as the floor generator's UI area, under the bars and spell
            // slots.
            batch.Draw(pixel, new Rectangle(0, 0, Resolution.VWidth, FloorGenerator.ui_height), new Color(20, 16, 24));

            // Health and experience.
            float hp = player.max_hp > 0 ? player.current_hp / player.max_hp : 0;
            // hp is 0 when max_hp is 0 so the bar never divides by zero. At 45 of 90 the bar fills
            // 150 of its 300 pixels. The text is centred at x 170, the middle of the bar, and
            // shows the ceiling of hp clamped at 0, so 44.2 reads 45.
            Globals.DrawBar(20, 14, 300, 16, hp, 1, DataLoader.UI_bar_border, DataLoader.UI_bar_fill, Color.Red, true, batch);
            batch.DrawText(font, (int)Math.Ceiling(Math.Max(0, player.current_hp)) + " / " + (int)player.max_hp, new Vector2(170, 22), HAlign.Center, Color.White, 1f, 0f);

            // After FlashXP the bar is white for 0.5 seconds; TimeSpan.Zero means no flash has
            // been asked for.
            bool flash = xp_flash_time != TimeSpan.Zero && !uber_Misc.has_time_expired(0.5f, xp_flash_time, time);
            Globals.DrawBar(20, 36, 300, 8, player.GetXPPercent(), 1, DataLoader.UI_bar_border, DataLoader.UI_bar_fill, flash ? Color.White : Color.Cyan, true, batch);
            batch.DrawText(font, "Level " + player.level, new Vector2(20, 50), HAlign.Left, Color.White, 1f, 0f);
            batch.DrawText(font, "Floor " + Globals.current_level, new Vector2(320, 50), HAlign.Right, Color.White, 1f, 0f);

            DrawSpellSlots(batch, font, player);

            // Buffs on the player.
            int x = 800;
            // Buff icons run right from x 800 in steps of 22 (20 wide plus a gap of 2). Once x
            // passes VWidth - 24, later icons are skipped, not wrapped.
            foreach (Buff b in player.buffs)
            {
                if (b.buff_data == null)
                    continue;
                foreach (Texture2D icon in b.buff_data.icons)
                {
                    if (icon == null || x > Resolution.VWidth - 24)
                        continue;
                    batch.Draw(icon, new Rectangle(x, 8, 20, 20), Color.White);
                    x += 22;
                }
            }
            // The room's auras.
            x = 800;
            // Room auras form a second row at y 40, with only the first icon of each buff.
            foreach (Buff b in current_room.room_buffs)
            {
                if (b.buff_data != null && b.buff_data.icons.Count > 0 && b.buff_data.icons[0] != null)
                {
                    batch.Draw(b.buff_data.icons[0], new Rectangle(x, 40, 20, 20), Color.White);
                    x += 22;
                }
            }

            // A boss handler's bar wins. Otherwise the event's bar shows only when it has a boss
            // health above 0, while the event's own UI is drawn in either case.
            if (boss_handler != null)
                boss_handler.DrawHealthbar();
            else if (current_room.event_handler != null && current_room.event_handler.boss_max_health > 0)
                current_room.event_handler.DrawHealthbar();
            if (current_room.event_handler != null)
                current_room.event_handler.DrawUI();

            // In toggle mode a press shows or hides the map; otherwise it shows only while the key
            // is held.
            bool map_visible = Globals.map_toggle ? map_shown : map_held;
            if (map_visible)
                DrawMap(batch);
            // The stats panel shows when either stats corner is chosen; DrawInfo picks the corner.
            if ((Globals.map_mode & (MapMode.StatsSW | MapMode.StatsSE)) != 0)
                DrawInfo(batch, font, player);
            if (statistics_held)
                DrawStatistics(batch, font, player);

            // Only the player's own pause dims the screen; other pause states draw no overlay.
            if (Globals.paused == PauseState.Player)
            {
                batch.Draw(pixel, new Rectangle(0, 0, Resolution.VWidth, Resolution.VHeight), new Color(0, 0, 0, 120));
                batch.DrawText(ScreenManager.Fonts.MenuSpriteFont, "Paused", Resolution.GetVirtualCenter(), HAlign.Center, Color.White, 1f, 0f);
            }

            batch.End();

            // Objectives are drawn after the HUD batch has ended.
            if (boss_handler != null)
                boss_handler.DrawObjectives(gameTime);
            else if (current_room.event_handler != null)
                current_room.event_handler.DrawObjectives(gameTime);
        }

        /// <summary>
        /// The special spell, then the four slot spells; the pair the mouse buttons cast now is
        /// framed. A spell on cooldown is darkened from the top (rotary) and shows the seconds left
        /// (number), as the options choose.
        /// </summary>
        private void DrawSpellSlots(SpriteBatch batch, SpriteFont font, Player player)
        {
            // Slot n sits at 400 + n*56, plus 16 for n > 0 to set the special slot apart: slot 0
            // at 400, slot 1 at 472, slot 4 at 640.
            const int size = 48, start = 400, gap = 8;
            for (int slot = 0; slot < 5 && slot < player.spells.Count; slot++)
            {
                Rectangle r = new Rectangle(start + slot * (size + gap) + (slot > 0 ? gap * 2 : 0), 16, size, size);
                // Slots 1 and 2 are framed gold under the Left selection, slots 3 and 4 otherwise;
                // slot 0 is never framed gold.
                bool active = slot > 0 && ((player.spellSelection == SpellSelection.Left) == (slot <= 2));
                Globals.DrawRectangle(r.X - 2, r.Y - 2, r.Width + 4, r.Height + 4, 2, DataLoader.UI_white_pixel, null, batch, active ? Color.Gold : Color.Gray);

                Spell spell = player.spells[slot];
                if (spell == null || spell.spell_data == null)
                    continue;
                batch.Draw(spell.spell_data.icon, r, Color.White);

                if (!spell.ready && spell.current_cooldown > 0)
                {
                    // Seconds left are the cooldown minus the time since firing. A 4 s cooldown
                    // fired 1.5 s ago leaves 2.5, so the dark overlay is 48 * 0.625 = 30 pixels
                    // tall and the number reads "2.5".
                    float left = spell.current_cooldown - (float)(time.gameTime - spell.fire_time).TotalSeconds;
                    if (left > 0)
                    {
                        if (Globals.spellcd_rotary)
                        {
                            int h = (int)(size * MathHelper.Clamp(left / spell.current_cooldown, 0, 1));
                            batch.Draw(DataLoader.UI_white_pixel, new Rectangle(r.X, r.Y, size, h), new Color(0, 0, 0, 160));
                        }
                        if (Globals.spellcd_number)
                            batch.DrawText(font, left.ToString("F1"), new Vector2(r.Center.X, r.Center.Y - 6), HAlign.Center, Color.White, 1f, 0f);
                    }
                }
            }
        }

        /// <summary>
        /// The explored rooms of the floor on the map grid: the current room, the boss room, the
        /// stairs, events and auras are marked.
        /// </summary>
        private void DrawMap(SpriteBatch batch)
        {
            const int cell_w = 20, cell_h = 12, gap = 4;
            // The bounds start at 9 and 0 so the rooms narrow them. Every room counts, explored or
            // not, so the panel keeps its size as rooms are explored.
            int min_x = 9, min_y = 9, max_x = 0, max_y = 0;
            foreach (Room r in rooms)
            {
                min_x = Math.Min(min_x, r.getMapX()); max_x = Math.Max(max_x, r.getMapX());
                min_y = Math.Min(min_y, r.getMapY()); max_y = Math.Max(max_y, r.getMapY());
            }
            // Rooms spanning map x 2 to 4 give 3 * 24 + 4 = 76 pixels.
            int width = (max_x - min_x + 1) * (cell_w + gap) + gap;
            // With MapNE the panel sits 10 pixels from the right edge, otherwise 10 from the left,
            // just under the HUD strip.
            int left = (Globals.map_mode & MapMode.MapNE) == MapMode.MapNE ? Resolution.VWidth - 10 - width : 10;
            int top = FloorGenerator.ui_height + 10;
            float opacity = MathHelper.Clamp(Globals.map_opacity, 0, 1);

            batch.Draw(DataLoader.UI_white_pixel, new Rectangle(left, top, width, (max_y - min_y + 1) * (cell_h + gap) + gap), new Color(0, 0, 0) * (0.5f * opacity));
            foreach (Room r in rooms)
            {
                // Unexplored rooms leave an empty gap, but the current room is always shown.
                if (!r.explored && !r.current_room)
                    continue;
                Rectangle cell = new Rectangle(left + gap + (r.getMapX() - min_x) * (cell_w + gap), top + gap + (r.getMapY() - min_y) * (cell_h + gap), cell_w, cell_h);
                Color c = r.current_room ? Color.White : r.boss_room ? Color.DarkRed : Color.Gray;
                batch.Draw(DataLoader.UI_white_pixel, cell, c * opacity);

                // Doorways to the neighbours.
                if (r.eastExit >= 0)
                    batch.Draw(DataLoader.UI_white_pixel, new Rectangle(cell.Right, cell.Center.Y - 1, gap, 3), Color.Gray * opacity);
                // Only east and south doorways are drawn from each cell, as short bars into the
                // gap toward the neighbour.
                if (r.southExit >= 0)
                    batch.Draw(DataLoader.UI_white_pixel, new Rectangle(cell.Center.X - 1, cell.Bottom, 3, gap), Color.Gray * opacity);

                Rectangle icon = new Rectangle(cell.Center.X - 5, cell.Center.Y - 5, 10, 10);
                // One icon per cell, by priority. The stairs come first, but not while a living
                // boss holds the room; then an event, then an aura.
                if (r.stairs && (!r.boss_room || r.boss_dead))
                    batch.Draw(DataLoader.UI_sideways_arrow, icon, Color.Yellow * opacity);
                else if (r.event_handler != null && DataLoader.UI_map_event_room != null)
                    batch.Draw(DataLoader.UI_map_event_room, icon, Color.White * opacity);
                else if (r.room_buffs.Count > 0 && DataLoader.UI_room_buff_icon != null)
                    batch.Draw(DataLoader.UI_room_buff_icon, icon, Color.White * opacity);
            }
        }

        /// <summary>
        /// The player's current stats, in the corner the options choose.
        /// </summary>
        private void DrawInfo(SpriteBatch batch, SpriteFont font, Player player)
        {
            // Multipliers show as percentages, so 1.15 reads 115%; move speed is shown as its
            // rounded value.
            List<string> lines = new List<string>
            {
                (player.player_race != null ? player.player_race.name + " " : "") + (player.player_class != null ? player.player_class.name : ""),
                "Damage: " + (int)Math.Round(player.GetCurrentDamageOutput() * 100) + "%",
                "Cooldown: " + (int)Math.Round(player.GetCurrentCooldown() * 100) + "%",
                "Move speed: " + (int)Math.Round(player.GetCurrentMoveSpeed()),
                "Bullet size: " + (int)Math.Round(player.GetCurrentBulletSize() * 100) + "%",
                "Bullet speed: " + (int)Math.Round(player.GetCurrentBulletSpeed() * 100) + "%",
            };
            bool right = (Globals.map_mode & MapMode.StatsSE) == MapMode.StatsSE;
            // The block is anchored to the bottom: six lines of 16 pixels start at VHeight - 106.
            float y = Resolution.VHeight - 10 - lines.Count * 16;
            foreach (string line in lines)
            {
                batch.DrawText(font, line, new Vector2(right ? Resolution.VWidth - 10 : 10, y), right ? HAlign.Right : HAlign.Left, Color.White * 0.8f, 1f, 0f);
                y += 16;
            }
        }

        /// <summary>
        /// The run's statistics, as the statistics screen lists them, while their key is held.
        /// </summary>
        private void DrawStatistics(SpriteBatch batch, SpriteFont font, Player player)
        {
            // The text is built by the statistics screen's own method and measured to size a
            // backdrop with 10 pixels of padding, centred across the screen below the HUD strip.
            StringBuilder s = new StringBuilder();
            StatisticsScreen.AppendStatLines(s, player.statistics);
            Vector2 size = font.MeasureString(s.ToString());
            Vector2 at = new Vector2((Resolution.VWidth - size.X) / 2, FloorGenerator.ui_height + 10);
            batch.Draw(DataLoader.UI_white_pixel, new Rectangle((int)at.X - 10, (int)at.Y - 10, (int)size.X + 20, (int)size.Y + 20), new Color(0, 0, 0, 160));
            batch.DrawText(font, s.ToString(), at, HAlign.Left, Color.White, 1f, 0f);
        }

        #endregion
    }
}
