/*
 * Implements the Fairy Flight bullet. It spawns beside its owner and follows a list of path points
 * that spiral outward. Its damage comes from component 0, and its duration is scaled from the
 * spell's own bullet duration.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;

using TimeSpan = System.TimeSpan;
using FarseerPhysics.Common;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Fairy_Flight_Bullet : Bullet
    {
        public Spell_Fairy_Flight_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(61, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            // Starts from a point four units along the direction, then moves it around the owner's
            // position with RotateAboutOrigin using 90.
            body.Position = uber_Misc.RotateAboutOrigin(source.owner.body.Position + (direction * 4), source.owner.body.Position, 90);
			
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            // Point i sits at angle pi minus i/3 and radius i/20, shifted by -1 in x. For i=10
            // that gives about (-0.51, -0.10). The radius grows to 4.95 by i=99, so the path winds
            // outward.
            for (int i = 10; i < 100; i++)
            {
                AddPathPoint((float)Math.Cos(-i / 3f + Math.PI) * i / 20 - 1, (float)Math.Sin(-i / 3f + Math.PI) * i / 20, 1);
            }
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletDuration()
        {
            // Component 1 acts as a multiplier on the spell's bullet duration, not as an absolute
            // time.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }
    }
}
