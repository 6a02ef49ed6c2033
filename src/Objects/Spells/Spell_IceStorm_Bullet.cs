/*
 * Ice Storm shard: bullet type 128 that carries an Ice Storm buff to whatever it hits. It builds a
 * Cat3 body at the spawn position and aims along the given angle with random spread. It then waits
 * for finalization to apply its launch force. Duration and size are scaled by the spell's
 * components.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Objects.Spells;
using ProjectMercury;
using Runers.ScreenSystem;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
	class Spell_IceStorm_Bullet : Bullet
	{
		public Spell_IceStorm_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
			base(128, unique_id_override, spell_source, cast_data)
		{
			applies_on_hit.Add(new Spell_IceStorm_Buff(this));
			CreateStandardBody(Category.Cat3);
			SetBodyPosition();
			// The jitter of up to 0.4 radians (about 23 degrees) either way spreads several shards
			// fired at the same angle into a fan.
			direction_radians += Globals.RandomFloatBetween(-0.4f, 0.4f);
			direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
			apply_force_when_finalized = true;
		}

        public override float GetCurrentBulletDuration()
        {
			// The spell's own bullet duration is multiplied by component 2; for example, 0.5 times
			// 4 s gives 2 s.
			return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }

        public override float GetCurrentBulletSize()
        {
			return GetComponent(spell_source, 3) * spell_cast_data.bullet_size;
        }
	}
}
