/*
 * A plain bullet for the soldier spell, built from fixed bullet data and adding nothing to base
 * Bullet behaviour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Soldier_Bullet : Bullet
    {
        public Spell_Soldier_Bullet(Spell_Soldier source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(4, unique_id_override, source, cast_data)
        {
        }
        
    }
}
