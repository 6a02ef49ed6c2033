/*
 * Casts chaos slumber. Shoot puts a slumber buff holding this cast's data on the owner and plays
 * the sleep sound. TriggerWakeUpShoot takes a cast's data and fires four volleys 0.4 apart from
 * the owner, each three bullets spread 45 degrees from a random base angle.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_ChaosSlumber : Spell
    {
        public Spell_Shadow_Wraith_ChaosSlumber(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ShadowWraithChaosSlumber, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_slumber_shoot");
            s_fire_volume = 0.13F;

            s_explode = owner.screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_slumber_explode");
            s_explode_volume = 0.06F;

            s_fire2 = owner.screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_slumber_sleep");

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/chaos_slumber_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/chaos_slumber_explode");
        }

        public override float Shoot()
        {
            // Returns 0 without casting when the spell is not ready, otherwise the global
            // cooldown.
            if (!CheckReadyAndApplybuffs())
                return 0;

            Spell_Shadow_Wraith_ChaosSlumber_Buff buff = new Spell_Shadow_Wraith_ChaosSlumber_Buff(this, CreateSpellCastData());
            UberLibrary.uber_Misc.ApplyBuffSimple(owner, buff);
            
            // Plays the sleep sound s_fire2 at the shoot volume.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }


        public void TriggerWakeUpShoot(SpellCastData cast_data)
        {
            ScriptFunction wake_shot = new ScriptFunction((time, data) =>
            {
                // Each volley checks the owner again, so volleys after the owner or its body is
                // gone fire nothing.
                if (owner != null && owner.body != null)
                {
                    // Each volley picks its own base angle, and the three bullets sit at 0, 45 and
                    // 90 degrees from it; e.g. base 30 gives 30, 75 and 120 degrees.
                    float rads = Globals.RandomFloat(MathHelper.TwoPi);
                    for (int x = 0; x < 3; x++)
                    {
                        Spell_Shadow_Wraith_ChaosSlumber_Bullet bullet = new Spell_Shadow_Wraith_ChaosSlumber_Bullet(this, 0, -1, cast_data);
                        bullet.direction = new Vector2((float)Math.Cos(rads +MathHelper.ToRadians(x * 45)), (float)Math.Sin(rads + MathHelper.ToRadians(x * 45)));
                        bullet.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, bullet.direction);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                    }
                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                }
            });
            // Volleys at 0, 0.4, 0.8 and 1.2 all use the cast data passed in.
            Script sp = new Script();
            sp.AddFunction(wake_shot, 0);
            sp.AddFunction(wake_shot, 0.4F);
            sp.AddFunction(wake_shot, 0.8F);
            sp.AddFunction(wake_shot, 1.2F);
            screen_source.objects.Add(sp);
        }
    }
}
