/*
 * Declares a bullet state that adds nothing to BulletState except setting unique_object_id to 2 in
 * its constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Mystic_Seas_State : BulletState
    {
        public Spell_Mystic_Seas_State()
            : base()
        {
            unique_object_id = 2;
        }
    }



}
