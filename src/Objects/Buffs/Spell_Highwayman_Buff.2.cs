/*
 * A bullet-sourced buff, set up from master buff list entry 2 with the spell that placed it as
 * source, that reacts to being removed by a hit. If the hitter's dps score name matches the
 * source's name, it does not transform at once: it schedules OnHitRemoveHook on the hitter's own
 * timer, and TransformBuff runs 0.2 s later.
 */
using System.Linq;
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
    class Spell_Highwayman_Buff : Buff
    {
        public Spell_Highwayman_Buff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[2];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void OnHitRemove(float move, Updatable from)
        {
            base.OnHitRemove(move, from);
            // Both must be present because the next check reads a field of each. A hit with no
            // attacker, or a buff with no source, only does the base removal.
            if (from != null && source != null)
            {
                if (from.dps_score_name == source.name)
                {
                    // The delay runs on the attacker's independent timer, so the transform happens
                    // later through the hook rather than inside this call.
                    from.AddIndependentTimeEvent(0.2f, OnHitRemoveHook);
                }
            }
        }
        public void OnHitRemoveHook(RunersTime time) //Creates an independent copy of the timer to sync to properly
        {
            TransformBuff();
        }

    }

}
