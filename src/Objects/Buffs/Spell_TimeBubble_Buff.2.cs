/*
 * A buff from master buff list entry 27 with a buff-placer source. The time bubble placer creates
 * it with itself as that source. Each full recalculation sets its move speed from the first
 * component.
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
    class Spell_TimeBubble_Buff : Buff
    {
        public Spell_TimeBubble_Buff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[27];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            // Read again on every recalculation, so the slow tracks the component's current value.
            move_speed = GetComponent(0);
        }
    }
}
