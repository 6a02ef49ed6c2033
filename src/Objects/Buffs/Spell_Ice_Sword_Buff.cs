/*
 * A bullet-sourced buff built from master buff list entry 36 that keeps a reference to the object
 * that placed it. On each full recalculation it sets its density from the first component.
 */
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;


namespace Runers.Objects.Buffs
{
    class Spell_Ice_Sword_Buff : Buff
    {
        public Spell_Ice_Sword_Buff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[36];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            // The component is read again on every recalculation, so a changed component value
            // only shows up after the next TotalRecalculateCustom.
            density = GetComponent(0);
        }
    }
}
