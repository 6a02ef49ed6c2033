/*
 * The Shadow Wraith's area effect: a BuffPlacer with no owner, passing 60 to its base, placed at a
 * given position and reporting back to an Enemy_Shadow_Wraith_Handler. While the local player is
 * among its contacts, Update calls handler.BuffplacerTick whenever 0.2 seconds have passed since
 * the last recorded tick.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_Buff_Placer : BuffPlacer
    {

        #region Private Variables

        private Enemy_Shadow_Wraith_Handler handler;
        private TimeSpan last_special_tick_time = TimeSpan.Zero;

        #endregion

        #region General Methods

        public Spell_Shadow_Wraith_Buff_Placer(Enemy_Shadow_Wraith_Handler handle, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(60, null, handle.screen_source, unique_id_override, cast_data)
        {
            handler = handle;

            // The collision category is set after the base constructor, and the body is then moved
            // to the requested position.
            shooter_category = Category.Cat4;
            body.Position = position;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (remove_me == false && player_contacts.Contains(RoomController.MyPlayer()))
            {
                if (UberLibrary.uber_Misc.has_time_expired(0.2f, last_special_tick_time, time))
                {
                    handler.BuffplacerTick();
                    // The tick time starts at TimeSpan.Zero, so the first check measures from zero
                    // game time; after that it is reset on each call to the handler.
                    last_special_tick_time = time.gameTime;
                }
            }
        }

        #endregion
    }
}
