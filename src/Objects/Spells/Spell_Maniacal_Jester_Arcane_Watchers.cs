/*
 * Implements a spell that fires Arcane Watcher bullets; Setup registers its fire and explode
 * sounds and its spawn, shoot and explode particles. Shoot checks readiness and applies buffs,
 * then plays the fire sound and adds one finalized bullet. ShootMultiple sets readiness again
 * after each shot so one call can fire a batch. Update keeps the bullet count down by killing the
 * oldest bullet whenever more than 30 exist.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.Objects;




namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Arcane_Watchers : Spell
    {
        public Spell_Maniacal_Jester_Arcane_Watchers(Updatable owner, bool setup, int unique_id_override) : base(353, owner, setup,unique_id_override)
        {

        }


        public override void Setup()
        {
            base.Setup();


            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/arcane_watchers_shoot");

            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/arcane_watchers_explode");
            s_explode_volume = 0.1f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/enemies/mindboss2/arcane_watcher_spawn");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/arcane_watchers_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/arcane_watchers_explode");



        }


        public void ShootMultiple(int amount)
        {
            for (int i = 0; i < amount; i++)
            {
                Shoot();
                // Setting ready after each shot lets the next iteration pass Shoot's readiness
                // check; the first shot still needs the spell to be ready already.
                ready = true;
            }
        }
        






        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);


            // Only the oldest bullet is told to die on each update, so a surplus above 30 is
            // worked down one per update.
            if (bullets.Count > 30)
                bullets[0].Die(true);
        }



        public override float Shoot()
        {
            // When the readiness check fails, no sound is played and no bullet is created.
            if (!CheckReadyAndApplybuffs(true)) return 0;



            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 1);

            Spell_Maniacal_Jester_Arcane_Watchers_Bullet bullet = new Spell_Maniacal_Jester_Arcane_Watchers_Bullet(this, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);


            // Returns 0 on every path.
            return 0;
        }
    }
}
