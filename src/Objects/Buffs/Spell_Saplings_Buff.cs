/*
 * Defines a buff placed by a bullet that grows a sapling on its target. Each tick raises the
 * sapling's power and slows the target a little. When the buff is removed, it spawns a
 * destructible sapling whose hit points are the accumulated power times the sapling life.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Runers.Objects.Spells;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Saplings_Buff : Buff
    {
        float sapling_power;
        float sapling_life;

        public Spell_Saplings_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.SaplingsBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        /// <summary>
        /// Copies the two sapling fields by hand before Copy(temp), so a clone keeps the power
        /// gathered so far.
        /// </summary>
        public override Buff Clone()
        {
            Spell_Saplings_Buff temp = new Spell_Saplings_Buff(source);
            temp.sapling_power = sapling_power;
            temp.sapling_life = sapling_life;

            Copy(temp);
            return temp;
        }

        /// <summary>
        /// sapling_life is reloaded from component 0, but sapling_power is left alone, so
        /// recalculation does not reset the power gathered by ticks.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(1);
            sapling_life = GetComponent(0);
        }

        /// <summary>
        /// Static tick callback: each call adds 0.25 to sapling_power and lowers move_speed by
        /// 0.01; b must be a Spell_Saplings_Buff or the cast throws.
        /// </summary>
        public static void TickCB(Buff b)
        {
            ((Spell_Saplings_Buff)b).sapling_power += 0.25f;
            b.move_speed -= 0.01f;
        }

        /// <summary>
        /// Static removal callback: the source must be a Bullet, because its spell_source becomes
        /// the owner of the new sapling placed at the afflicted object's current position.
        /// </summary>
        public static void CBRemoved(Buff b)
        {
            Spell_Saplings_Buff sb = (Spell_Saplings_Buff)b;
            Spell_Saplings_Destructible a = new Spell_Saplings_Destructible(((Bullet)sb.source).spell_source, sb.afflicted_updatable.body.Position, -1);
            // For example, 8 ticks give a power of 2.0, and with a sapling_life of 50 the sapling
            // gets 100 base hp; this must be set before FinalizeSetup.
            a.base_hp = sb.sapling_power * sb.sapling_life;
            a.FinalizeSetup();
            sb.source.screen_source.objects.Add(a);
        }
    }
}
