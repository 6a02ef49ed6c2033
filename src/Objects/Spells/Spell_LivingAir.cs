/*
 * Fires a burst of 15 bullets spread over time. Shoot builds one SpellCastData and schedules
 * ShootBullet 15 times on a Script added to the screen's objects. The spell returns its cooldown
 * at once, before any bullet spawns. Each delayed ShootBullet reads the owner's rotation when it
 * runs, so the burst follows the owner's turning. Each shot also adds a random spread of up to 0.4
 * radians either way.
 */
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework;
using ProjectMercury.Renderers;
using ProjectMercury;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_LivingAir : Spell
    {

        public Spell_LivingAir(Updatable owner, bool setup, int unique_id_override)
            : base(132, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/living_air_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/living_air_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0f;
            }

            // A single SpellCastData is shared by all 15 bullets, so every bullet carries the same
            // cast data.
            SpellCastData spell_cast_data = CreateSpellCastData();

            Script shoot_script = new Script();


            for (int i = 0; i < 15; i++)
            {
                // The delay grows by 0.05 seconds per shot: the first fires at 0 and the fifteenth
                // at 0.7 seconds.
                shoot_script.AddFunction(ShootBullet, 0.05f * i, spell_cast_data, false);
            }

            // The burst starts only once the script is in the objects list, where it gets run.
            screen_source.objects.Add(shoot_script);


            return GetCurrentGlobalCooldown();
        }


        private void ShootBullet(RunersTime time, object data)
        {
            // The owner or its body may be gone by the time a delayed shot runs; then that shot is
            // silently skipped.
            if (owner != null && owner.body != null)
            {
                Spell_LivingAir_Bullet bullet = new Spell_LivingAir_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-0.4f, 0.4f), -1, (SpellCastData)data);
                bullet.FinalizeSetup();
                // Each bullet is added to the spell's bullets collection.
                bullets.Add(bullet);
            }
        }
    }
}
