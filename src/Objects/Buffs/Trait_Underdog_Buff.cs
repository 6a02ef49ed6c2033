/*
 * Defines a player-sourced buff that takes its definition from entry 336 of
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
    class Trait_Underdog_Buff : Buff
    {
        public Trait_Underdog_Buff(Updatable source)
            : base()
        {
            // Only the definition, the source type and the source are set. Everything else follows
            // whatever Buff does with this entry.
            buff_data = MasterSpellObject.master_buff_list[336];
            source_type = Utilities.UpdatableType.Player;
            this.source = source;

        }
    }
}
