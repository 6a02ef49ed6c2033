/*
 * Casts a delayed stream of ten Black Wind bullets. Shoot captures the owner's position and
 * rotation once and schedules a Script that spawns one bullet every 0.1 seconds, from 0 to 0.9. It
 * plays the fire sound once at cast time, and every bullet shares one SpellCastData.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_BlackWind : Spell
    {
        public Spell_Shadow_Wraith_BlackWind(Updatable owner, bool setup, int unique_id_override):
			base(394, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/black_wind_shoot");
            this.s_fire_volume = 0.1f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/black_wind_explode");
            this.s_explode_volume = 0.1f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/black_wind_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/black_wind_explode");
        }
        public override float Shoot()
        {
            if (!this.CheckReadyAndApplybuffs(true))
                return 0;

            float line_width = 10;

            //create one spell cast data object for all bullets
            SpellCastData scd = this.CreateSpellCastData();

            ScriptFunction sf = new ScriptFunction(delegate(RunersTime time, Object data)
            {
                // Each spawn point is picked in a local frame 60 units out (line_width * 6) and up
                // to 10 to either side. It is then turned about the owner's captured position by
                // its rotation plus a quarter turn, converted to degrees.
                Vector2 position = new Vector2(Globals.RandomFloatBetween(-line_width, line_width), line_width * 6);

                Vector3 p = (Vector3)data;
                Vector2 owner_pos = new Vector2(p.X, p.Y);

                position = uber_Misc.RotateAboutOrigin(
                    owner_pos + position,
                    owner_pos,
                    MathHelper.ToDegrees((float)p.Z + MathHelper.PiOver2));

                // The bullet's direction is the rotation captured at cast time, not the owner's
                // current rotation.
                Spell_Shadow_Wraith_BlackWind_Bullet wind = new Spell_Shadow_Wraith_BlackWind_Bullet(this, position, p.Z, -1, scd);
                wind.FinalizeSetup();
                this.bullets.Add(wind);
            });

            Script s = new Script();
            for (int i = 0; i < 10; i+=1)
            {
                // The Vector3 packs position X, Y and rotation in Z, fixed when Shoot runs. The
                // whole stream therefore stays anchored where the owner stood, even if the owner
                // moves during the 0.9 seconds.
                s.AddFunction(sf, i * 0.1f,
                    new Vector3(owner.body.Position.X, owner.body.Position.Y, owner.body.Rotation),
                    false);
            }

            this.screen_source.objects.Add(s);

            this.screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return this.GetCurrentGlobalCooldown();
        }
    }
}
