/*
 * Defines a bullet state subclass that holds a reference to a Race_Serpentfolk_Buff and sets its
 * object id to 5 when constructed.
 */
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Buffs
{
    class Race_Serpentfolk_State : BulletState
    {
        public Race_Serpentfolk_Buff serpentfolk_buff;


        public Race_Serpentfolk_State()
        {
            unique_object_id = 5;
        }
}
}
