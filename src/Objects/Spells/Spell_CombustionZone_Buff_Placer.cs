/*
 * A zone that applies the combustion zone buff to whatever it touches. It is placed at a given
 * position. While the zone is alive, Update triggers the spell's puddle particle at most about
 * every 0.1 seconds and then defers to the base placer update.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_CombustionZone_Buff_Placer : BuffPlacer
    {
        #region Variables
        /// <summary>
        /// Game time of the last puddle particle. It starts at zero so the first check can fire at
        /// once.
        /// </summary>
        TimeSpan last_puddle_time = TimeSpan.Zero;
        #endregion

        #region Constructors
        public Spell_CombustionZone_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(41, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.applies_on_contact.Add(new Spell_CombustionZone_Buff(this));
            this.body.Position = position;
        }

        public override void Update(Runers.Utilities.RunersTime time)
        {
            // The particle fires only when the zone is not removed, still has a body, is not
            // buffering, and has_time_expired reports 0.1 since last_puddle_time.
            if (!this.remove_me && this.body != null && !buffering && UberLibrary.uber_Misc.has_time_expired(.1f, this.last_puddle_time, time))
            {
                this.screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, this.MyPositionInPixels, this.visual_scale);
                this.last_puddle_time = time.gameTime;
            }
            base.Update(time);
        }
        #endregion
    }
}
