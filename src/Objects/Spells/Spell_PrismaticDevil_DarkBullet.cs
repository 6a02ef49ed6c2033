/*
 * Creates a dark bullet that circles its caster instead of flying straight. It starts at the
 * owner's position with a random angle and a random spin direction. Update and Die point the
 * spell's shared trail and explosion particle fields at the dark variants just before the base
 * code reads them. The bullet then moves along a radius of 2 around the owner.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    internal class Spell_PrismaticDevil_DarkBullet : Bullet {
        float current_angle = 0;
        /// <summary>
        /// The orbit radius, which stays at 2.
        /// </summary>
        float current_radius = 2;
        bool clockwise = true;
        public Spell_PrismaticDevil_DarkBullet(Spell source, int unique_id_override, SpellCastData cast_data) : base((int)Utilities.Enums.MasterBulletList.PrismaticSprayBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // The bullet starts on the owner, and the first position update moves it onto the
            // orbit.
            body.Position = source.owner.body.Position;
            current_angle = Globals.RandomFloat((float)Math.PI * 2);
            // A 0 from RandomInt(2) picks clockwise and any other value picks the opposite, so
            // each bullet spins its own way.
            clockwise = Globals.RandomInt(2) == 0 ? true : false;
            applies_on_hit.Add(new Buffs.Spell_PrismaticDevil_DarkBuff(this));
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                // The explosion particle lives on the spell, so it is set to the dark variant just
                // before base.Die uses it.
                spell_source.particle_explosion = (spell_source as Spell_PrismaticDevil).particle_dark_explode;
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            // The trail particle is also a spell field, so it is set to the dark variant each
            // update before the base update reads it.
            spell_source.particle_trail = (spell_source as Spell_PrismaticDevil).particle_dark_trail;
            base.Update(time);
            // The position is updated after the base update, using the angle held in
            // current_angle.
            HandleDevilPosition(ref current_angle, current_radius, clockwise);
        }
    }
}
