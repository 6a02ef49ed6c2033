/*
 * Bullet with no behaviour of its own. Everything comes from the base Bullet constructor, which
 * receives the fixed data id 342 together with the spell, the id override and the cast data.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using UberLibrary;

using Runers.ScreenSystem;
using Krypton;
using Krypton.Lights;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;

using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss1_Clouds_Bullet : Bullet
    {
        public Spell_AirBoss1_Clouds_Bullet(Spell source, int unique_id_override, SpellCastData cast_data) :
            base(342, unique_id_override, source, cast_data)
        {
        }
    }
}
