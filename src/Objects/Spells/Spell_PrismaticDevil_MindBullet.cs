/*
 * A bullet that circles its caster's owner at a radius of 2, starting at a random angle and in a
 * randomly chosen direction. Just before calling the base update and base death, it writes the
 * mind trail and mind explosion particles into the spell source's trail and explosion fields.
 */
using System;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_PrismaticDevil_MindBullet : Bullet
    {
        /// <summary>
        /// Orbit angle in radians, seeded randomly in the range 0 to 2π.
        /// </summary>
        private float current_angle;
        private float current_radius = 2f;
        private bool clockwise = true;

        public Spell_PrismaticDevil_MindBullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(108, unique_id_override, source, cast_data)
        {
            this.CreateStandardBody(Category.Cat3);
            this.body.Position = source.owner.body.Position;
            this.current_angle = Globals.RandomFloat((float)(Math.PI * 2));
            // A roll of 0 from RandomInt(2) makes the orbit clockwise.
            this.clockwise = (Globals.RandomInt(2) == 0) ? true : false;
        }

        public override void Die(bool expired)
        {
            if (!this.remove_me)
            {
                // The explosion particle is swapped in before base.Die runs. The remove_me check
                // keeps a repeated call from doing this twice.
                this.spell_source.particle_explosion = (this.spell_source as Spell_PrismaticDevil).particle_mind_explode;
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            this.spell_source.particle_trail = (this.spell_source as Spell_PrismaticDevil).particle_mind_trail;
            base.Update(time);
            // HandleDevilPosition runs after the base update and takes current_angle by ref, so
            // the angle it leaves carries over to the next frame.
            this.HandleDevilPosition(ref this.current_angle, this.current_radius, this.clockwise);
        }
    }
}
