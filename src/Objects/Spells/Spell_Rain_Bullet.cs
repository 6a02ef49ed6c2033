/*
 * Is a bodiless bullet using data entry 99 that Spell_Rain passes straight to a victim's OnHit to
 * carry its hit data.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Content;

namespace Runers.Objects.Spells
{
    class Spell_Rain_Bullet : Bullet
    {
        /// <summary>
        /// The constructor only forwards to the base; no body is created here.
        /// </summary>
        public Spell_Rain_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(99, unique_id_override, spell_source, cast_data)
        {
        }
    }
}
