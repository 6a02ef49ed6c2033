/*
 * Defines a player-sourced buff that takes its definition from entry 335 of
 * MasterSpellObject.master_buff_list. It has no overrides, so everything it does comes from Buff
 * and that entry.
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
namespace Runers.Objects.Buffs
{
    class Trait_Ghost_Walk_Buff : Buff
    {
        public Trait_Ghost_Walk_Buff(Updatable source)
            : base()
        {
            // Only the definition, the source type and the source are set here. Unlike spell
            // debuffs, no TotalRecalculateCustom override exists, so no duration is read from
            // components.
            buff_data = MasterSpellObject.master_buff_list[335];
            source_type = Utilities.UpdatableType.Player;
            this.source = source;

        }
    }
}
