/*
 * A bullet that carries an ElectrifiedEarthBall buff to whatever it hits and follows a wavy path
 * set up in its constructor. The constructor picks a random side and adds 100 path points: an
 * ease-out curve followed by a sine wave. The force is applied once setup is finalized. Speed and
 * damage come from components 2 and 1, scaled by the cast data.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ElectrifiedEarthBall_Bullet : Bullet
    {
        public Spell_ElectrifiedEarthBall_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(120, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_ElectrifiedEarthBall_Buff(this));
            
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            // Placed after SetBodyPosition so the sound plays from the spawn point.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            // The sign of amp mirrors the whole path, so half of the shots curve one way and half
            // the other.
            float amp = Globals.RandomInt(2) == 0 ? 0.5f : -0.5f;
            // With amp 0.5, x rises from 0 at i 0, through 0.5 at i 5, to about 0.98 at i 9. This
            // meets the second loop's value of 1 at i 10, so the path has no jump.
            for (int i = 0; i < 10; i++)
                AddPathPoint(((float)Math.Cos(i / 10.0f * Math.PI) * -1f + 1) * (amp), -i / 7.0f * 2, 1f);
            // A sine with a period of 20 points and a peak of 2 × amp, swinging x between 1 and -1
            // when amp is 0.5. The second coordinate keeps falling by 2/7 per point, reaching
            // about -28.3 at i 99.
            for (int i = 10; i < 100; i++)
                AddPathPoint((float)(Math.Sin(i / 10.0f * Math.PI - MathHelper.PiOver2)) * 2 * (amp), -i / 7.0f * 2, 1f);
        }

        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
    }
}
