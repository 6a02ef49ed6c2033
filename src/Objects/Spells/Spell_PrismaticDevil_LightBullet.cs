/*
 * Defines a bullet that starts at its spell owner's position and circles it, with a random start
 * angle, a radius of 2 and a random turning direction. Before each base update, and before dying,
 * it points the spell's trail and explosion particle slots at the light variants, because those
 * slots belong to the spell object.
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
    class Spell_PrismaticDevil_LightBullet : Bullet
    {
        public Spell_PrismaticDevil_LightBullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(108, unique_id_override, source, cast_data)
        {
            this.CreateStandardBody(Category.Cat3);
            this.body.Position = source.owner.body.Position;

            // The start angle is drawn across one full turn, in radians.
            current_angle = Globals.RandomFloat(2f * (float)Math.PI);
            // Only a zero roll from RandomInt(2) picks clockwise.
            clockwise = Globals.RandomInt(2) == 0;
        }

        private float current_angle;
        private float current_radius = 2f;
        private bool clockwise = true;

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                // The swap happens before base.Die, so the explosion uses the light effect.
                spell_source.particle_explosion = (spell_source as Spell_PrismaticDevil).particle_light_explode;
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            spell_source.particle_trail = (spell_source as Spell_PrismaticDevil).particle_light_trail;
            base.Update(time);
            HandleDevilPosition(ref current_angle, current_radius, clockwise);
        }
    }
}
