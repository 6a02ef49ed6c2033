/*
 * Spell that, when cast, puts a Spell_ChaosSlumber_Buff on its own owner, carrying this cast's
 * data, and plays the sleep sound. TriggerWakeUpShoot later takes cast data and queues a script of
 * eight volleys at offsets 0.2 apart. Each volley sends eight Spell_ChaosSlumber_Bullet outward,
 * 45 degrees apart, from a random starting angle.
 */
using System;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_ChaosSlumber : Spell
    {
        public Spell_ChaosSlumber(Updatable owner, bool setup, int unique_id_override)
            : base(259, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire =
                screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_slumber_shoot");
            s_fire_volume = 0.13f;
            s_explode =
                owner.screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_slumber_explode");
            s_explode_volume = 0.06f;
            s_fire2 =
                owner.screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_slumber_sleep");
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/chaos_slumber_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/chaos_slumber_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0f;
            }

            // The buff gets this cast's data from CreateSpellCastData and is applied to the caster
            // rather than to a target.
            Spell_ChaosSlumber_Buff temp_buff = new Spell_ChaosSlumber_Buff(this, CreateSpellCastData());
            uber_Misc.ApplyBuffSimple(owner, temp_buff);
            // The sleep sound plays at the owner's position.
            screen_source.PlaySEMSoundEffect(this.owner.body.Position, s_fire2, s_fire_volume, this.s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }

        public void TriggerWakeUpShoot(SpellCastData cast_data)
        {
            // The closure runs once per scheduled time and rechecks the owner and its body each
            // time, because either can disappear during the 1.4-long sequence; a volley without
            // them is skipped.
            ScriptFunction scri = new ScriptFunction((RunersTime time, object data) =>
            {
                if (owner != null && owner.body != null)
                {
                    // Each volley picks a new random base angle between 0 and 2π, so successive
                    // rings do not line up.
                    float rotation = Globals.RandomFloat(MathHelper.TwoPi);
                    for (int j = 0; j < 8; j++)
                    {
                        Spell_ChaosSlumber_Bullet temp_bullet = new Spell_ChaosSlumber_Bullet(this, 0f, -1, cast_data);
                        // j times 45 degrees spreads the eight bullets evenly; for example, a base
                        // of 0.3 rad gives 0.3, 0.3 + π/4, and so on up to 0.3 + 7π/4.
                        temp_bullet.direction = new Vector2((float)Math.Cos(rotation + MathHelper.ToRadians(j * 45)), (float)Math.Sin(rotation + MathHelper.ToRadians(j * 45)));
                        // The body is rotated to face its direction vector before FinalizeSetup.
                        temp_bullet.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, temp_bullet.direction);
                        temp_bullet.FinalizeSetup();
                        bullets.Add(temp_bullet);
                    }

                    screen_source.PlaySEMSoundEffect(this.owner.body.Position, s_fire, s_fire_volume, this.s_fire_cooldown);
                }
            });

            Script temp_script = new Script();
            // Eight entries from 0 to 1.4, spaced 0.2 apart, give up to 64 bullets in all if the
            // owner lasts the whole sequence.
            temp_script.AddFunction(scri, 0, null, false);
            temp_script.AddFunction(scri, 0.2f, null, false);
            temp_script.AddFunction(scri, 0.4f, null, false);
            temp_script.AddFunction(scri, 0.6f, null, false);
            temp_script.AddFunction(scri, 0.8f, null, false);
            temp_script.AddFunction(scri, 1.0f, null, false);
            temp_script.AddFunction(scri, 1.2f, null, false);
            temp_script.AddFunction(scri, 1.4f, null, false);
            // The script runs only because it is added to the screen's objects.
            screen_source.objects.Add(temp_script);
        }
    }
}
