using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;

using FarseerPhysics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;


using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// A random hex that lowers one of ten rune levels by 2 each time it is recalculated.
    /// </summary>
    class Spell_HexBlast_Buff : Buff
    {
        public Spell_HexBlast_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.HexBlastBuff];

            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            //duration overy time hit
            this.buff_duration = this.GetComponent(1);

            // buff_data is the shared master entry, so clearing its icons also changes what every
            // other instance of this buff shows.
            this.buff_data.icons.Clear();
            this.buff_data.icon_descriptions.Clear();

            //choose the debuff
            int selector = Globals.RandomInt(10);

            // A fresh array drops any earlier penalty, so only one element is ever lowered.
            this.rune_levels = new int[10];

            this.rune_levels[selector] -= 2;

            // The selector order must match the order of rune slots in rune_levels, or the icon
            // will not match the stat.
            if (selector == 0)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_water_down);
                this.buff_data.icon_descriptions.Add("-2 water");
            }
            else if (selector == 1)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_fire_down);
                this.buff_data.icon_descriptions.Add("-2 fire");
            }
            else if (selector == 2)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_air_down);
                this.buff_data.icon_descriptions.Add("-2 air");
            }
            else if (selector == 3)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_earth_down);
                this.buff_data.icon_descriptions.Add("-2 earth");
            }
            else if (selector == 4)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_shock_down);
                this.buff_data.icon_descriptions.Add("-2 shock");
            }
            else if (selector == 5)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_mind_down);
                this.buff_data.icon_descriptions.Add("-2 mind");
            }
            else if (selector == 6)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_speed_down);
                this.buff_data.icon_descriptions.Add("-2 speed");
            }
            else if (selector == 7)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_dark_down);
                this.buff_data.icon_descriptions.Add("-2 dark");
            }
            else if (selector == 8)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_light_down);
                this.buff_data.icon_descriptions.Add("-2 light");
            }
            else if (selector == 9)
            {
                this.buff_data.icons.Add(DataLoader.buff_icon_entropy_down);
                this.buff_data.icon_descriptions.Add("-2 entropy");
            }
        }
    }
}
