/*
 * Defines a spell-sourced debuff. Its definition comes from entry 60 of
 * MasterSpellObject.master_buff_list, and its duration is read back from that definition's first
 * component each time the custom recalculation runs.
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
    class Spell_Winds_Spite_Density_Debuff : Buff
    {
        public Spell_Winds_Spite_Density_Debuff(Updatable source)
            : base()
        {
            // The buff index selects the shared definition. The constructor only wires the
            // definition, the source type and the source, so all tuning lives in that list entry.
            buff_data = MasterSpellObject.master_buff_list[60];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;

        }


        public override void TotalRecalculateCustom()
        {
            // Component 0 is copied into buff_duration on every call, so a changed component value
            // takes effect the next time recalculation runs.
            buff_duration = GetComponent(0);
        }
    }
}
