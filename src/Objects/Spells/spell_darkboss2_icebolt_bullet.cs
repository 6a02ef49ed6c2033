/*
 * A moving bolt that leaves a trail of icebolt buff placers. The constructor builds its Cat3
 * physics body at the given origin, aims it and plays the fire sound. After the base update, each
 * Update drops a new finalized placer at the bolt's current position whenever 0.03 has elapsed
 * since the last one.
 */
using System;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_Icebolt_Bullet : Bullet
    {
        TimeSpan last_lay_time = TimeSpan.Zero;
        public Spell_DarkBoss2_Icebolt_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(359, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Stops here once the base update marks the bolt for removal, so no placer is laid
            // after that point.
            if (remove_me) return;
            
            if(uber_Misc.has_time_expired(0.03f,last_lay_time,time))
            {
                // Resetting to the current game time makes the next interval count from this
                // placer, which gives one placer per elapsed 0.03.
                last_lay_time = time.gameTime;
                Spell_DarkBoss2_Icebolt_Buff_Placer bp = new Spell_DarkBoss2_Icebolt_Buff_Placer(this.spell_source, body.Position, -1, this.spell_cast_data);
                bp.FinalizeSetup();
                screen_source.objects.Add(bp);
            }
        }
    }
}
