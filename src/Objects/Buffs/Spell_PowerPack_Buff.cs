/*
 * Defines the PowerPack buff, cast by a spell, with a duration taken from component 1. Its static
 * step function pushes the afflicted object along its facing and fires a bullet backwards from it.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Runers.Utilities;
using ProjectMercury;
using Runers.Objects;

using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

namespace Runers.Objects.Buffs
{
    class Spell_PowerPack_Buff : Buff
    {
        public Spell_PowerPack_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.PowerPackBuff];
            source_type = UpdatableType.Spell;

            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }

        public static void StepFunction(Buff b)
        {
            // The object wearing the buff, not the buff's source, is the one that gets pushed and
            // fires.
            Updatable source = b.afflicted_updatable;

            // Applies a force of 40 along the current heading.
            source.ApplyForce(uber_Misc.GetDirectionVectorFromRadians(source.body.Rotation), 40);

            // Subtracting 0.5 from the random value centres the recoil offset around the reverse
            // heading.
            float current_recoil = Globals.RandomFloat(1f) - .5f;
            // Adding pi turns the shot to face opposite the push, so the bullet leaves from the
            // back.
            Spell_PowerPack_Bullet temp_bullet = new Spell_PowerPack_Bullet(b.source as Spell, source.body.Rotation + (float)Math.PI + current_recoil, -1, null);
            temp_bullet.FinalizeSetup();
            // The bullet joins its spell's bullet list so that spell owns and updates it.
            temp_bullet.spell_source.bullets.Add(temp_bullet);
        }
    }
}
