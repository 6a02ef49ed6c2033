/*
 * A single-shot spell. Setup registers its fire and explode sounds and its explosion particle.
 * Shoot plays the fire sound and launches one taze bullet along the owner's facing. Its range is
 * read from spell data.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Taze : Spell
    {
        public Spell_Taze(Updatable owner, bool setup, int unique_id_override)
            : base(323, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        /// <summary>
        /// Range skips the base calculation and comes straight from component 2.
        /// </summary>
        public override float GetCurrentRange()
        {
            return this.GetComponent(this, 2);
        }

        public override float Shoot()
        {
            // When the spell is not ready, 0 is returned and no sound or bullet is produced.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

            // The bullet leaves along owner.body.Rotation, the direction the owner faces at cast
            // time.
            Spell_Taze_Bullet b = new Spell_Taze_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
