/*
 * Casts wraith slumber. Shoot puts a Spell_Shadow_Wraith_WraithSlumber_Buff holding this cast's
 * data on the owner, and that buff's CallbackRemoved passes the data back to TriggerWakeUpShoot.
 * The wake-up is a script of eight volleys 0.2 apart, each a full ring of eight bullets from a
 * random base angle, and the spell reuses the chaos slumber sounds and particles.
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
    class Spell_Shadow_Wraith_WraithSlumber : Spell
    {
        public Spell_Shadow_Wraith_WraithSlumber(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ShadowWraithWraithSlumber, owner, setup, unique_id_override)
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
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The buff keeps this spell as its source, which CallbackRemoved casts back to call
            // TriggerWakeUpShoot.
            Spell_Shadow_Wraith_WraithSlumber_Buff buff = new Spell_Shadow_Wraith_WraithSlumber_Buff(this, CreateSpellCastData());
            UberLibrary.uber_Misc.ApplyBuffSimple(owner, buff);
 
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire2, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }


        public void TriggerWakeUpShoot(SpellCastData cast_data)
        {
            ScriptFunction wake_shot = new ScriptFunction((time, data)=>{
                // Each volley checks the owner, so none fire once it or its body is gone.
                if (owner != null && owner.body != null)
                {
                    // Eight bullets at 45 degree steps cover a full circle; e.g. base 10 gives 10,
                    // 55 and so on up to 325 degrees.
                    float rads = Globals.RandomFloat(MathHelper.TwoPi);
                    for (int x = 0; x < 8; x++)
                    {
                        Spell_Shadow_Wraith_WraithSlumber_Bullet bullet = new Spell_Shadow_Wraith_WraithSlumber_Bullet(this, 0, -1, cast_data);
                        bullet.direction = new Vector2((float)Math.Cos(rads + MathHelper.ToRadians(x * 45)), (float)Math.Sin(rads + MathHelper.ToRadians(x * 45)));
                        bullet.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, bullet.direction);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                    }
                    screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                }
            });
            // Volleys run from 0 to 1.4 in steps of 0.2, making 64 bullets in all if the owner
            // survives.
            Script sp = new Script();
            sp.AddFunction(wake_shot, 0);
            sp.AddFunction(wake_shot, 0.2F);
            sp.AddFunction(wake_shot, 0.4F);
            sp.AddFunction(wake_shot, 0.6F);
            sp.AddFunction(wake_shot, 0.8F);
            sp.AddFunction(wake_shot, 1.0F);
            sp.AddFunction(wake_shot, 1.2F);
            sp.AddFunction(wake_shot, 1.4F);
            screen_source.objects.Add(sp);
        } 
    }
}
