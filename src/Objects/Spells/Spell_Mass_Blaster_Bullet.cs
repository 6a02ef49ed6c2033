/*
 * Creates a mass blaster bullet whose density is rolled once at construction and whose speed comes
 * straight from a spell component. The two overrides feed these values to the base bullet in place
 * of the defaults.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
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
    internal class Spell_Mass_Blaster_Bullet : Bullet {
        float randomDensity;
        public Spell_Mass_Blaster_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base((int)Utilities.Enums.MasterBulletList.MassBlasterBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            // The density is random between component 0 and component 0 plus component 2. For
            // example, 2 and 3 give a value from 2 to 5.
            randomDensity = Globals.RandomFloatBetween(GetComponent(spell_source, 0), GetComponent(spell_source, 0) + GetComponent(spell_source, 2));
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The force is applied at finalize time, not here.
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletSpeed()
        {
            // The speed is component 1 with no owner or buff scaling.
            return GetComponent(spell_source, 1);
        }

        public override float GetCurrentBulletDensity()
        {
            // The rolled density stays fixed for the bullet's whole life.
            return randomDensity;
        }
    }
}
