/*
 * Boss spell that picks one of four bullet patterns at random on each ready shot: a spinning
 * circle, lines after warnings, a slow spray, or mirrored waves. Each pattern captures the owner's
 * position and rotation when cast and schedules bullet spawns as timed calls on a Script, so later
 * bullets still come from that spot and angle even if the owner moves. Waves and spray set
 * current_cooldown to 7 and lines to 5 before Shoot returns the global cooldown, while the circle
 * leaves it unchanged.
 */
using System;
using Runers.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Ninja_Master_Spell : Spell
    {
        public Spell_Ninja_Master_Spell(Updatable owner, bool setup, int unique_id_override) : base(495, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();
            
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/master_shoot");
            s_fire_volume = 0.1f;
            s_fire_cooldown = 6;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/master_explode");
            s_explode_volume = 0.2f;
            s_explode_cooldown = 6;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/master_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/master_explode");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/enemies/metalboss/metal_master_warning");

        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false)
                return 0f;

            switch(Globals.RandomInt(4))
            {
                case 0:
                    ShootCircle();
                    break;
                case 1:
                    ShootLineGap();
                    break;
                case 2:
                    ShootSpray();
                    break;
                case 3:
                    ShootWaves();
                    break;
                default:
                    break;
            }


            return GetCurrentGlobalCooldown();
        }

        private void ShootCircle()
        {
            Vector2 origin = owner.body.Position;
            float orig_r = owner.body.Rotation;

            ScriptFunction func = new ScriptFunction(delegate (RunersTime time, object data)
            {
                // data carries the angle passed to AddFunction and is cast back to float.
                Spell_Ninja_Master_Spell_Bullet bullet = new Spell_Ninja_Master_Spell_Bullet(spell_source: this, spawn_location: origin, direction: (float)data, unique_id_override: -1);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            );

            int ammount = 160;

            Script sc = new Script(screen_source);

            for (int i = 0; i < ammount; i++)
            {
                // 160 shots are spread evenly over 4 s (one per 0.025 s) while the angle sweeps 4π
                // from orig_r + π, which is two full turns. For i = 40 the shot fires at 1.0 s at
                // orig_r + 2π.
                sc.AddFunction(func, 4f * ((float)i / (float)ammount), orig_r + (float)MathHelper.Pi + (float)(MathHelper.Pi * 4) * ((float)i / (float)ammount));
            }

        }

        private void ShootWaves()
        {
            Vector2 origin = owner.body.Position;
            float orig_r = owner.body.Rotation;

            // Always 1, so each pair below is a shot and its mirror, at +angle and −angle from
            // orig_r.
            int side = 1;

            ScriptFunction func = new ScriptFunction(delegate (RunersTime time, object data)
            {
                Spell_Ninja_Master_Spell_Bullet bullet = new Spell_Ninja_Master_Spell_Bullet(spell_source: this, spawn_location: origin, direction: (float)data, unique_id_override: -1);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            );

            float time =  0f;
            int ammount = 26;
            Script sc = new Script(screen_source);


            for (int i = 0; i <  ammount; i++)
            {
                // First wave: 26 pairs over 1 s, starting at ±π/2 and closing toward the facing.
                // The last pair (i = 25) is at about ±0.24 rad, since 1.38 × 25/26 ≈ 1.33 is taken
                // off π/2.
                sc.AddFunction(func, time + 1f * ((float)i / (float)ammount), orig_r + (((float)MathHelper.Pi / 2f) - MathHelper.Lerp(0, 1.38f, (float)i / (float)ammount)) * side);
                sc.AddFunction(func, time + 1f * ((float)i / (float)ammount), orig_r + (((float)MathHelper.Pi / 2f) - MathHelper.Lerp(0, 1.38f, (float)i / (float)ammount)) * -1);
            }

            // The next block starts 0.6 s after the latest call scheduled so far, as reported by
            // EndTime.
            time = sc.EndTime + 0.6f;

            ammount = 38;

            for (int i = 0; i < ammount; i++)
            {
                // Second wave: 38 pairs over 2 s, opening out from straight ahead to about ±1.07
                // rad.
                sc.AddFunction(func, time + 2f * ((float)i / (float)ammount), orig_r + MathHelper.Lerp(0, 1.1f, (float)i / (float)ammount) * side);
                sc.AddFunction(func, time + 2f * ((float)i / (float)ammount), orig_r + MathHelper.Lerp(0, 1.1f, (float)i / (float)ammount) * -1);
            }

            time = sc.EndTime + 0.3f;

            ammount = 26;
            for (int i = 0; i < ammount; i++)
            {
                // The third wave repeats the first, stretched to 1.7 s, after a 0.3 s pause.
                sc.AddFunction(func, time + 1.7f * ((float)i / (float)ammount), orig_r + (((float)MathHelper.Pi / 2f) - MathHelper.Lerp(0, 1.38f, (float)i / (float)ammount)) * side);
                sc.AddFunction(func, time + 1.7f * ((float)i / (float)ammount), orig_r + (((float)MathHelper.Pi / 2f) - MathHelper.Lerp(0, 1.38f, (float)i / (float)ammount)) * -1);
            }

            ammount = 50;
            for (int i = 0; i < ammount; i++)
            {
                // A steady stream at ±π/2 that starts at time 0 and lasts 4 s, running alongside
                // the earlier waves rather than after them.
                sc.AddFunction(func, 4f * (float)((float)i / (float)ammount), orig_r + (((float)MathHelper.Pi / 2f)) * side);
                sc.AddFunction(func, 4f * (float)((float)i / (float)ammount), orig_r + (((float)MathHelper.Pi / -2f)));
            }

            // The last loop adds calls from time 0 after later ones, so the calls are sorted by
            // time here. The EndTime reads above ran before that loop, so the stream does not
            // shift the waves.
            sc.Sort();

            current_cooldown = 7f;

        }

        private void ShootSpray()
        {
            Vector2 origin = owner.body.Position;
            float orig_r = owner.body.Rotation;
            


            ScriptFunction func = new ScriptFunction(delegate (RunersTime time, object data)
            {
                Spell_Ninja_Master_Spell_Bullet bullet = new Spell_Ninja_Master_Spell_Bullet(spell_source: this, spawn_location: origin, direction: (float)data, unique_id_override: -1);
                // Spray bullets travel at 40% speed and last twice as long.
                bullet.base_bullet_speed *= 0.4f;
                bullet.duration *= 2f;
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            );

            int ammount = 200;

            Script sc = new Script(screen_source);

            for (int i = 0; i < ammount; i++)
            {
                // 200 shots over 5 s, each at a random angle within ±π/2 of orig_r; the angle is
                // drawn now, when the shot is scheduled, not when it fires.
                sc.AddFunction(func, 5f * ((float)i / (float)ammount), orig_r + Globals.RandomFloatBetween(-(float)MathHelper.Pi / 2f, (float)MathHelper.Pi / 2f));
            }

            current_cooldown = 7f;

        }

        private void ShootLineGap()
        {
            Vector2 origin = owner.body.Position;
            float orig_rot = owner.body.Rotation;

            ScriptFunction func_warning = new ScriptFunction(delegate (RunersTime time, object data)
            {
                TimedEmitter.Emit(screen_source, particle_explosion2, 0.5f, ConvertUnits.ToDisplayUnits((Vector2)data));
                
            }
            );

            ScriptFunction func_shoot = new ScriptFunction(delegate (RunersTime time, object data)
            {
                Spell_Ninja_Master_Spell_Bullet bullet = new Spell_Ninja_Master_Spell_Bullet(spell_source: this, spawn_location: (Vector2)data, direction: orig_rot, unique_id_override: -1);
                bullet.base_bullet_speed *= 1.4f;
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }
            );

            Script sc = new Script(screen_source);
            int offset = 15;
            float time = 0f;
            for (int i = 0; i < 4; i++)
            {
                for(int e = 0; e < 23; e++)
                {
                    Vector2 offset_vector = new Vector2(Globals.RandomFloatBetween(-offset, offset), 0f);
                    // A random point up to 15 units to either side is rotated about origin by
                    // orig_rot + π/2 (converted to degrees for RotateAboutOrigin). That puts it on
                    // a line through the owner perpendicular to its facing.
                    offset_vector = uber_Misc.RotateAboutOrigin(origin + offset_vector, origin, MathHelper.ToDegrees(radians: orig_rot + (float)MathHelper.Pi / 2f));
                    sc.AddFunction(func_warning, time, offset_vector);
                    // Each point shows a warning at time t and fires 0.8 s later along orig_rot at
                    // 1.4× speed; for example, row 2 of 4 warns at 2.0 s and fires at 2.8 s. All
                    // rows reuse the same origin, so they differ only in their random spread.
                    sc.AddFunction(func_shoot, time + 0.8f, offset_vector);
                }
                time += 1f;
            }

            // Warnings and shots are added interleaved (t, t + 0.8, t, ...), so the list is sorted
            // by time.
            sc.Sort();
            current_cooldown = 5f;
        }
    }
}
