/*
 * Bullet with data 287 that carries a corruption buff, built with this bullet as its source and
 * applied on hit. It creates its body in Cat3 at the origin, turns to face dir, and asks for its
 * force to be applied once it is finalized.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

//Buffs
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_Corruption_Bullet : Bullet
    {
        public Spell_Shadow_Wraith_Corruption_Bullet(Spell source, Vector2 origin, Vector2 dir, int unique_id_override, SpellCastData cast_data)
            :base(287, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Shadow_Wraith_Corruption_Buff(this));
            
            // Cat3 is one of the two categories that Enemy_Guardian_Minion.SeparationEvent treats
            // as bullets.
            CreateStandardBodyExt(Category.Cat3, origin);
            direction = dir;
            body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
            apply_force_when_finalized = true;
        }
    }
}
