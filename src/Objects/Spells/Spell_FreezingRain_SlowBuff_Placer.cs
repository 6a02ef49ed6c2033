/*
 * Defines a buff placer that sits at a given point and applies a slow buff to whatever touches it.
 * Its circle radius comes from the public size field, which must be set before FinalizeSetup. Its
 * visual scale is that size divided by the data's size. While alive, Update emits a small trail
 * particle at most once every 0.2 seconds. Its lifetime is a component-scaled share of the spell's
 * bullet duration.
 */
using System;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_FreezingRain_SlowBuff_Placer : BuffPlacer
    {
        public float size = 1;
        private TimeSpan last_puddle_time = TimeSpan.Zero;

        public Spell_FreezingRain_SlowBuff_Placer(Spell spell_source, Vector2 origin,
            int unique_id_override, SpellCastData cast_data) :
            base(36, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            this.applies_on_contact.Add(new Runers.Objects.Buffs.Spell_FreezingRain_SlowBuff(this));
            this.body.Position = origin;
        }
        public override void FinalizeSetup()
        {
            ((body.FixtureList[0].Shape as CircleShape)).Radius = size;
            // For example, a size of 1 and a data size of 2 give a visual_scale of 0.5.
            visual_scale = (size) / this.placer_data.size;
            base.FinalizeSetup();
        }

        /// <summary>
        /// Component 2 times the spell's bullet duration: 0.5 and 4 give 2.
        /// </summary>
        public override float GetCurrentBulletDuration() { return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration(); }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (remove_me)
                return;
            if (this.body == null)
                return;
            if (UberLibrary.uber_Misc.has_time_expired(0.20f, last_puddle_time, time))
            {
                // The particle timer restarts from this frame's game time.
                last_puddle_time = time.gameTime;
                screen_source.TriggerPEMParticle(spell_source.particle_trail2,
                    MyPositionInPixels, visual_scale);
            }
    
        }

    }
}
