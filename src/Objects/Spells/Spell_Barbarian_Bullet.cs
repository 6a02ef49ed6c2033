/*
 * Declares a bullet type with no behavior of its own. Its constructor passes bullet data index 5,
 * the id override, the source spell and the cast data to the Bullet base constructor, which does
 * all the work.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Microsoft.Xna.Framework.Content;
using ProjectMercury.Renderers;
using ProjectMercury;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_Barbarian_Bullet : Bullet
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Barbarian_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(5, unique_id_override, source, cast_data)
        {
        }
        #endregion
    }
}
