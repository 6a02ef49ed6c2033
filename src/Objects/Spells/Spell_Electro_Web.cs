/*
 * Electro Web spell, data index 490. It loads its sounds, particles and cog texture in Setup. Each
 * cast spawns a burst of 8 bullets, and each bullet starts at a random point on the current room's
 * wall instead of at the caster.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Electro_Web : Spell
    {

        public Spell_Electro_Web(Updatable owner, bool setup, int unique_id_override)
            : base(490, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;

            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire2_volume = 0.05f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/metalboss/big_gear_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/metalboss/big_gear_explode");

            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/metalboss/cog");
        }

        public override float Shoot()
        {
            // When CheckReadyAndApplybuffs reports the spell is not ready, the method returns 0
            // and nothing is queued.
            if (!CheckReadyAndApplybuffs())
                return 0f;
            ScriptFunction script_function = new ScriptFunction(delegate(RunersTime time, object data)
            {
                // Each call picks a new wall spot, so the 8 bullets appear at different places.
                // They get null cast data.
                Spell_Electro_Web_Bullet bullet = new Spell_Electro_Web_Bullet(this, screen_source.current_room.RandomSpotOnWall(-1), -1, null);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            });
            // The fire sound plays once per cast at the caster, not once per bullet.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            Script burst_script = new Script();
            for (int i = 0; i < 8; i++)
            {
                // The delays are i × 0.005 s, so the 8 bullets spawn between 0 and 0.035 s after
                // the cast.
                burst_script.AddFunction(script_function, i * 0.005f, null, false);
            }
            screen_source.objects.Add(burst_script);

            // The global cooldown is returned only on a successful cast.
            return GetCurrentGlobalCooldown();
        }
    }
}
