/*
 * Creates a bullet that follows a wavy path of precomputed points instead of flying straight. The
 * constructor builds the standard body, sets its position and direction, and plays the cast sound.
 * It then adds one hundred path points in order.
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
    internal class Spell_Lightwave_Bullet : Bullet {
        public Spell_Lightwave_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base((int)Utilities.Enums.MasterBulletList.LightwaveBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The force is applied at finalize time, not here.
            apply_force_when_finalized = true;
            for (int i = 0; i < 10; i++)
                AddPathPoint((float)(Math.Cos(((float)i / 10) * Math.PI) * -1) + 1, -((float)i / 7) * 2, 1);
            for (int i = 10; i < 100; i++)
                AddPathPoint((float)(Math.Sin(((float)i / 10) * Math.PI - Math.PI / 2)) * 2, -((float)i / 7) * 2, 1);
        }
    }
}
