/*
 * Places an ice trail zone at a given position that applies an ice trail buff on contact, lasts
 * for component 1 and emits a puddle particle at its position every 0.1 seconds while alive.
 */
using System;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_IceTrail_Buff_Placer : BuffPlacer
    {
        #region Params
        /// <summary>
        /// Game time of the last puddle emission; Update compares against it to space particles 0.1
        /// seconds apart.
        /// </summary>
        TimeSpan particle_tick_time = TimeSpan.Zero;
        #endregion
        #region Ctor
        public Spell_IceTrail_Buff_Placer(Spell spell_source,Vector2 position,int unique_id_override,SpellCastData cast_data)
            : base(21,spell_source,spell_source.screen_source,unique_id_override,cast_data)
        {
            applies_on_contact.Add(new Spell_IceTrail_Buff(this));
            body.Position = position;
            duration = GetComponent(spell_source,1);
        }
        #endregion

        #region Custom Logic/Updating
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me&&uber_Misc.has_time_expired(0.1f,particle_tick_time,time))
            {
                // Reset before triggering so the next emission waits a full interval.
                particle_tick_time = time.gameTime;
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels);
            }
        }
        #endregion
    }
}
