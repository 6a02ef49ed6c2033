/*
 * Fires a fan of four bullets 0.2 s apart (at 0, 0.2, 0.4 and 0.6 s) on each ready shot, through a
 * Script added to the screen's objects. Each bullet reads the owner's rotation at its own fire
 * time and adds a random spread of ±0.4 rad, so the fan follows the owner if it turns. All four
 * share one SpellCastData made at cast time.
 */
using Runers.Framework;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.Objects.Spells;


namespace Runers.Objects.Spells
{
    class Spell_Ninja_Star_Fan : Spell
    {
        public Spell_Ninja_Star_Fan(Updatable owner, bool setup, int unique_id_override) : base(491, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dinixias_stars_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/metalboss/gear_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/spark_elemental/spark_elemental_die");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false)
                return 0f;

            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction func = new ScriptFunction(delegate (RunersTime time, object data)
            {
                // The owner can die during the 0.6 s the script runs; later shots are then
                // skipped.
                if(owner != null && owner.body != null)
                {
                    Spell_Ninja_Star_Fan_Bullet bullet = new Spell_Ninja_Star_Fan_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-0.4f, 0.4f), -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }
            }
            );

            Script script = new Script();
            script.AddFunction(func, 0f);
            script.AddFunction(func, 0.2f);
            script.AddFunction(func, 0.4f);
            script.AddFunction(func, 0.6f);


            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }


    }


}
