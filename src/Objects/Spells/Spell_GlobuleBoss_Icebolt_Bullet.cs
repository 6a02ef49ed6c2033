/*
 * Implements a boss ice bolt projectile that, while alive, drops a new Icebolt buff placer at its
 * own position every 0.03 seconds. This leaves a trail of placers in the screen's object list.
 * Force is applied once setup is finalized.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using ProjectMercury;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Icebolt_Bullet : Bullet
    {

        TimeSpan last_lay_time = TimeSpan.Zero;

        public Spell_GlobuleBoss_Icebolt_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(253, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

        }


        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            // base.Update may mark the bolt for removal, so this check comes after it and stops
            // placers from being dropped after death.
            if (remove_me)
            {
                return;
            }

            if (uber_Misc.has_time_expired(0.03f, last_lay_time, time))
            {
                last_lay_time = time.gameTime;
                Spell_GlobuleBoss_Icebolt_Buff_Placer placer = new Spell_GlobuleBoss_Icebolt_Buff_Placer(spell_source, body.Position, -1, spell_cast_data);
                // Each placer uses id -1 and the bolt's cast data, and it is finalized before it
                // joins the screen's objects.
                placer.FinalizeSetup();
                screen_source.objects.Add(placer);
            }
        }
    }
}
