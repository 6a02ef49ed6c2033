/*
 * Defines the icebolt projectile. While alive, it drops a buff-placer object at its current
 * position whenever 0.03 of game time has passed since the last one, and adds each placer to the
 * screen's object list. The constructor creates the body in collision category 3, positions and
 * orients it, plays the spell's fire sound and marks force to be applied at finalization.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Math = System.Math;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Spells;



namespace Runers.Objects.Spells
{
    class Spell_Icebolt_Bullet : Bullet
    {
        //std timespan values
        TimeSpan last_lay_time = TimeSpan.Zero;

        public Spell_Icebolt_Bullet(
            Spell source,
            float direction_radians,
            int unique_id_override,
            SpellCastData cast_data
        ) : base(
            9,
            unique_id_override,
            source,
            cast_data
        )
        {
            // Collision category Cat3 is set on the body before it is positioned and rotated.
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The launch force is deferred to finalization instead of being applied inside the
            // constructor.
            apply_force_when_finalized = true;
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Stops once the base update has flagged the bullet for removal, so a dead bullet lays
            // no further placers.
            if (remove_me)
                return;

            // last_lay_time starts at TimeSpan.Zero and is reset to the current game time on each
            // lay, which spaces placers by at least 0.03.
            if (UberLibrary.uber_Misc.has_time_expired(0.03f, last_lay_time, time))
            {
                last_lay_time = time.gameTime;
                // Each placer gets the same spell and cast data as this bullet. It goes into the
                // screen's object list rather than the spell's bullets, so it exists apart from
                // this bullet.
                Spell_Icebolt_Buff_Placer a = new Spell_Icebolt_Buff_Placer(spell_source, body.Position, -1, spell_cast_data);
                a.FinalizeSetup();
                screen_source.objects.Add(a);
            }
        }

    }
}
