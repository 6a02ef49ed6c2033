/*
 * Starts a five-second burst of random fire attacks around the caster. Setup registers sounds and
 * particles and adds a buff and a debuff to the caster once. Shoot builds one cast data object
 * shared by every spawned bullet and schedules a shooting function in a Script at fixed intervals.
 * Each run of the function picks an attack at random.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Pyromaniac : Spell
    {
        public Spell_Pyromaniac(Updatable owner, bool setup, int unique_id_override) : base(221, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_explode");
            s_explode_volume = 0.1f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/burst_dash");
            s_fire_volume = 0.07f;
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/fireball");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/flamethrower");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/burst_dash_explosion", ParticleDepth.UnderObjects);
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Pyromaniac_Buff(this));
                applies_on_caster.Add(new Buffs.Spell_Pyromaniac_Debuff(this));
            }
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The cast data is captured once, so every bullet in the burst uses the values from
            // the moment of casting.
            SpellCastData castData = CreateSpellCastData();

            // The delegate runs later from the script, so it checks again that the owner and its
            // body still exist.
            ScriptFunction f_shoot = new ScriptFunction(delegate(RunersTime timer, object data)
            {
                // The script passes the flag given to AddFunction, which controls whether this
                // shot plays a sound.
                bool sound = (bool)data;

                if (owner != null && owner.body != null)
                {
                    // Values 0, 1 and 2 each spawn a bullet. Any other value spawns nothing for
                    // this tick.
                    int type = Globals.RandomInt(4);

                    if (type == 0)
                    {
                        // A fireball bullet fired in a random direction in radians.
                        Spell_Pyromaniac_Bullet bullet = new Spell_Pyromaniac_Bullet(this, Globals.RandomFloat((float)(Math.PI * 2)), -1, castData);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                        if(sound)
                            screen_source.PlaySEMSoundEffect(bullet.body.Position, s_fire, s_fire_volume, 0);
                    }

                    if (type == 1)
                    {
                        // A flame bullet in a random direction; it uses the s_explode2 sound.
                        Spell_Pyromaniac_FlameBullet bullet = new Spell_Pyromaniac_FlameBullet(this, Globals.RandomFloat((float)(Math.PI * 2)), -1, castData);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                        if (sound)
                            screen_source.PlaySEMSoundEffect(bullet.body.Position, s_explode2, s_fire_volume, 0);
                    }

                    if (type == 2)
                    {
                        // An explosion bullet placed at a random point within 7 units of the
                        // owner.
                        Spell_Pyromaniac_ExplosionBullet bullet = new Spell_Pyromaniac_ExplosionBullet(this, UberLibrary.uber_Misc.RandomPointInCircle(owner.body.Position, 7), -1, castData);
                        bullet.FinalizeSetup();
                        bullets.Add(bullet);
                        if (sound)
                            screen_source.PlaySEMSoundEffect(bullet.body.Position, s_fire2, s_fire_volume, 0);
                    }
                }
            });

            float fire_time = 0;
            // Component 2 gives the gap in seconds between scheduled shots.
            float time_interval = GetComponent(this, 2);

            Script script = new Script();

            // Shots are scheduled at 0, interval, 2×interval and so on while under 5 seconds.
            // Example: an interval of 0.5 gives 10 calls, from 0 to 4.5.
            while (fire_time < 5)
            {
                // The sound flag is true when RandomInt(3) returns 0.
                script.AddFunction(f_shoot, fire_time, Globals.RandomInt(3) == 0);
                fire_time += time_interval;
            }
            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }
    }
}
