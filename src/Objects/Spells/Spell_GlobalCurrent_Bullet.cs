/*
 * Bullet type 101 for the Global Current spell. The constructor only forwards its arguments to
 * Bullet, so body, direction and stats all come from the base class and the bullet data.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_GlobalCurrent_Bullet : Bullet
    {
		public Spell_GlobalCurrent_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data) :
			base(101, unique_id_override, spell_source, cast_data) { }
    }
}
