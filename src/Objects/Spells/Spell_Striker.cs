/*
 * Defines a spell that fires two linked bullets per shot: a small bullet along the owner's
 * rotation and a second bullet built with a reference to the first. Setup registers the fire and
 * explode sounds and a trail particle on the spell. Shoot returns 0 when not ready and otherwise
 * the global cooldown.
 */
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Joints;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;


using UberLibrary;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Striker : Spell
    {
        public Spell_Striker(Updatable owner, bool setup, int unique_id_override)
            :base(130, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            s_fire_pitch = 1f;

            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_explode_volume = 0.1f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/striker_trail");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // The small bullet is created and finalized first because the second bullet's
            // constructor takes it.
            var temp_bullet = new Spell_Striker_SmallBullet(this, owner.body.Rotation, -1, null);
            temp_bullet.FinalizeSetup();
            bullets.Add(temp_bullet);

            var temp_bullet2 = new Spell_Striker_Bullet(this, temp_bullet, -1, null);
            temp_bullet2.FinalizeSetup();
            bullets.Add(temp_bullet2);

            // One cooldown is returned for the pair of bullets.
            return GetCurrentGlobalCooldown();
        }
    }
}
