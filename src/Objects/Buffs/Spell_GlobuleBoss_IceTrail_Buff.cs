/*
 * Defines a buff whose constructor only selects entry 247 of the master buff list, records its
 * source and marks that source as a buff placer; all further behaviour comes from the Buff base
 * class and that entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.Utilities;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Factories;

namespace Runers.Objects.Buffs
{
    class Spell_GlobuleBoss_IceTrail_Buff : Buff
    {
        public Spell_GlobuleBoss_IceTrail_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[247];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
