/*
 * A spell that, once ready, fires eight Pin bullets outward in every direction from the caster,
 * one every 45°. Each direction is passed through the owner's accuracy before use, and the
 * bullet's rotation is made to match its final direction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

using Runers.Framework;
using Runers.Utilities;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Pin_Splash : Spell
    {
        public Spell_AirBoss2_Pin_Splash(Updatable owner, bool setup, int unique_id_override) :
            base(437, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            //Load sfx
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/pin_shoot");
            s_fire_volume = 0.05f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/pin_explode");
            s_explode_volume = 0.1f;
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/pin_latch");
            s_explode2_volume = 0.1f;

            //Load particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/pin_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/pin_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            //Play FX sound
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            SpellCastData cast = CreateSpellCastData();
            // Angles i × 45° for i = 0 to 7 give 0, 45, … 315°, which covers a full circle.
            for (int i = 0; i < 8; i++)
            {
               
                // The angle given to the constructor is 0. The real heading is set just below
                // through direction and body.Rotation.
                Spell_AirBoss2_Pin_Splash_Bullet proj = new Spell_AirBoss2_Pin_Splash_Bullet(this, 0, -1, cast);
                proj.direction = owner.ApplyAccuracy(new Vector2((float)Math.Cos(MathHelper.ToRadians(i * 45)), (float)Math.Sin(MathHelper.ToRadians(i * 45))), owner.GetCurrentAccuracy());
                // The rotation is taken from the direction after accuracy is applied, so the
                // sprite points the same way the bullet actually travels.
                proj.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, proj.direction);
                proj.FinalizeSetup();
                bullets.Add(proj);

            }

            return GetCurrentGlobalCooldown();
        }

    }
}
