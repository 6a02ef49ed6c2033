using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;

using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using ProjectMercury;

using FarseerPhysics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;


using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// A fire puddle that burns on contact and refreshes its particle every 0.4 seconds.
    /// </summary>
    class Spell_LiquidFire_Buff_Placer : BuffPlacer
    {
        TimeSpan last_particle_time = TimeSpan.Zero;

        public Spell_LiquidFire_Buff_Placer(Spell spell_source, Microsoft.Xna.Framework.Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(50, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_LiquidFire_Buff(this));

            this.body.Position = position;
        }

        public override void Update(RunersTime time)
        {
            // Base update runs first, so a puddle removed this frame can still emit one last
            // particle.
            base.Update(time);

            if (uber_Misc.has_time_expired(.4f, last_particle_time, time))
            {
                // The timer resets to the current time, not the last due time, so any lag pushes
                // later particles back.
                last_particle_time = time.gameTime;
                screen_source.TriggerPEMParticle(this.spell_source.particle_placer_puddle, this.MyPositionInPixels);
            }
        }
    }
}
