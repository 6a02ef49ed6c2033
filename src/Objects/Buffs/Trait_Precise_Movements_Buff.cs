/*
 * A player-sourced buff that stores the passed player object as its source and takes its data from
 * a fixed master buff list entry. It has no recalculation override, so the base Buff logic alone
 * decides its effect.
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

namespace Runers.Objects.Buffs
{
    class Trait_Precise_Movements_Buff : Buff
    {
        public Trait_Precise_Movements_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[288];
            this.source_type = UpdatableType.Player;
            this.source = source;
        }
    }
}
