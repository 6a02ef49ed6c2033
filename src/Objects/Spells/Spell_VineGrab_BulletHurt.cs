/*
 * Defines a bullet with data id 383 whose constructor adds nothing beyond the base Bullet
 * constructor. Unlike the grabbing bullet, it creates no body, light or sound itself.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Media;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
namespace Runers.Objects.Spells
{
    class Spell_VineGrab_BulletHurt : Bullet
    {

        /// <summary>
        /// Only the source spell, id override and cast data are forwarded with id 383. Any setup it
        /// has comes from Bullet.
        /// </summary>
        public Spell_VineGrab_BulletHurt(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(383, unique_id_override, source, cast_data)
        {

        }
    }
}
