/*
 * A hazard buff drawn from a fixed master buff list entry and tagged as placed by a buff placer.
 * Unlike the spell buffs, it sets only the source type and assigns no source object.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects
{
    class Hazard_Firepit_Buff : Buff
    {
        public Hazard_Firepit_Buff() : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[64];
            source_type = UpdatableType.Buffplacer;
        }
    }
}
