/*
 * Builds a bullet that sets up its body, position and direction, plays the spell's fire sound, and
 * lays out a 100-point path. The path's first coordinate swings back and forth with growing
 * amplitude, while the second falls steadily with i. Damage is spell component 0 times the cast's
 * damage modifier, and duration is component 1 times the spell's bullet duration.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using System;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_WibblyWoo_Bullet : Bullet
    {
        public Spell_WibblyWoo_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(30, unique_id_override, source, cast_data)
        {
      

         
            //Standard body, density scaling, etc
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            //Create path
            float tie_in = 0.1f;
            // tie_in grows by 0.04 per point. The first ten points ease from 0 to about 0.9 (i =
            // 9, tie_in 0.46). From i = 10 the sine term starts at 1.0 (tie_in 0.5) and changes
            // sign every ten points. The second argument reaches -2 at i = 7.
            for (int i = 0; i < 10; i++)
            {
                AddPathPoint((float)Math.Cos((i / 10f) * Math.PI) * -tie_in + tie_in, -i/7f*2, 1+tie_in);
                tie_in += 0.04f;
            }

            for (int i = 10; i < 100; i++)
            {
                AddPathPoint( (float)Math.Sin((i / 10f) * Math.PI - MathHelper.PiOver2) * 2f*tie_in, -i/7f*2, 1+tie_in);
                tie_in += 0.04f;
            }

            
         }
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();

        }


    }
}
