/*
 * A water bullet that spawns beside its caster, offset sideways by a spell component, and follows
 * a precomputed wavy path; its damage is another spell component scaled by the cast's damage
 * modifier.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;
using ProjectMercury.Emitters;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_ElementalHelix_BulletWater : Bullet
    {     
        public Spell_ElementalHelix_BulletWater(Objects.Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ElementalHelixBulletWater, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetDirectionRotationStandard(direction_radians);

            float range = GetComponent(spell_source, 1);
            // The point range units along the firing direction is rotated -90 degrees about the
            // owner, so the bullet starts to the owner's side rather than straight ahead.
            body.Position = uber_Misc.RotateAboutOrigin(source.owner.body.Position + range * direction, source.owner.body.Position, -90f);

            // Each step adds one path point: x swings between 0 (i = 0) and 2 * range (i = 10),
            // one full cosine cycle every 20 points, while y falls steadily by 2/7 per point,
            // reaching -2 at i = 7.
            for (int i = 0; i < 150; i++)
            {
                float x = (float)Math.Cos((i / 10f) * Math.PI) * -range + range;
                float y = (i / -7f) * 2f;

                AddPathPoint(x, y, 1f);
            }
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

    }
}
