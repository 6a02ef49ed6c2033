/*
 * Unstable gust projectile. The constructor builds a Cat3 body, places and aims it, plays the fire
 * sound and leaves the launch force for FinalizeSetup. Damage is the cast's base damage modifier
 * scaled by component 0. While the bullet is alive, each update adds a new, recalculated
 * Spell_UnstableGust_Buff to its own buff list at most once every 0.25.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;


namespace Runers.Objects.Spells
{
    class Spell_UnstableGust_Bullet : Bullet
    {
        /// <summary>
        /// Time of the last buff added; it starts at zero and is reset to the game time after each
        /// add.
        /// </summary>
        TimeSpan last_buff_time = TimeSpan.Zero;

        public Spell_UnstableGust_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.UnstableGustBullet, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Runs after base.Update and checks remove_me, so a bullet removed this frame gets no
            // further buffs.
            if (!remove_me && uber_Misc.has_time_expired(.25f, last_buff_time, time))
            {
                Spell_UnstableGust_Buff uu = new Spell_UnstableGust_Buff(this);
                // Recalculated before being added, so the buff holds current values from the
                // start.
                uu.TotalRecalculate();
                buffs.Add(uu);

                last_buff_time = time.gameTime;
            }
        }
    }
}
