/*
 * Defines a storm bullet that spawns at a random point around the spell owner and heads toward
 * another random point in the same circle. It plays the spell's fire sound at its spawn point, and
 * its density is scaled by the cast data.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_EddyStorm_Bullet : Bullet
    {
        public Spell_EddyStorm_Bullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(80, unique_id_override, source, cast_data)
	    {
            CreateStandardBody(Category.Cat3);
            apply_force_when_finalized = true;
            this.body.Position = uber_Misc.RandomPointInCircle(spell_source.owner.body.Position, GetComponent(spell_source, 2));
            // The spawn point and the aim point are drawn separately within the component-2 radius
            // around the owner, so each bullet's heading across that circle is random.
            this.direction = uber_Misc.GetVectorToVector(body.Position, uber_Misc.RandomPointInCircle(spell_source.owner.body.Position, GetComponent(spell_source, 2)));
            this.screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
	    }

        public override float GetCurrentBulletDensity()
        {
            // Density is component 0 times the cast's density multiplier, e.g. 2 × 1.5 gives 3.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_density;
        }
    }
}
