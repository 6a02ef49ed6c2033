/*
 * Defines a buff that a bullet places, with settings read from entry 129 of the master buff list.
 * Each recalculation sets the duration and a randomized move speed. On a one-in-ten roll it also
 * stuns the target and adds a frozen icon and description.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Buffs
{
    class Spell_FlashChill_Buff : Buff
    {
        public Spell_FlashChill_Buff(Updatable source)
        {
            // The buff shares the master entry until the first recalculation replaces it with its
            // own copy.
            this.buff_data = MasterSpellObject.master_buff_list[129];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            // Component 2 is the fixed base, and component 3 bounds the random part added on top
            // of it.
            move_speed = GetComponent(2) + Globals.RandomFloat(GetComponent(3));
            // A fresh copy of the entry on each recalculation, so a freeze marks only this
            // application and neither the shared entry nor a later recalculation.
            buff_data = MasterSpellObject.master_buff_list[129].DeepCopy();

            // The freeze roll is taken again on every recalculation, and it stuns only when
            // RandomInt(10) returns zero.
            if (Globals.RandomInt(10) == 0)
            {
                AddStatusEffect(Buff.BuffStatus.Stun);
                buff_data.icon_descriptions.Add("Frozen");
                buff_data.icons.Add(DataLoader.spell_icon_flash_chill);
                // unique is cleared only for applications that freeze.
                unique = false;
            }
        }
    }

}
