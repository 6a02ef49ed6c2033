/*
 * A bullet that leaves a trail of buff placers. It is launched like a standard Cat3 projectile
 * with the spell's fire sound. On each update, after the base update and while not flagged for
 * removal, it checks whether 0.03 seconds of game time have passed since the last drop and, if so,
 * drops a Spell_HolyPath_Bullet_Buff_Placer at its current position, using the same spell and cast
 * data.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;


namespace Runers.Objects.Spells
{
    class Spell_HolyPath_Bullet : Bullet
    {
        /// <summary>
        /// The game time of the last placer drop, which spaces drops 0.03 seconds apart.
        /// </summary>
        TimeSpan last_lay_time = TimeSpan.Zero;
        #region basics

        public Spell_HolyPath_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(83, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
        #endregion

        #region overrides
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (remove_me) return;
            if (uber_Misc.has_time_expired(0.03f, last_lay_time, time))
            {
                // The timer is reset before the placer is created, so the next drop is measured
                // from this update.
                last_lay_time = time.gameTime;
                Spell_HolyPath_Bullet_Buff_Placer pb = new Spell_HolyPath_Bullet_Buff_Placer(spell_source, body.Position, -1, spell_cast_data);
                pb.FinalizeSetup();
                // The placers go into the screen's objects rather than into this bullet.
                screen_source.objects.Add(pb);
            }
        }
        #endregion
    }
}
