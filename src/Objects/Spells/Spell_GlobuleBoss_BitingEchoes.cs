/*
 * Sets up a boss spell, passing id 363 to its base, with its own firing sound and trail effect. It
 * fires by spawning one bullet at the owner's body position and rotation, then returns the global
 * cooldown as the wait before the next shot.
 */
using Runers.Objects;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Common;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_BitingEchoes : Spell
    {
        public Spell_GlobuleBoss_BitingEchoes(Updatable owner, bool setup, int unique_id_override)
            : base(363, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            //override these sounds to add new sfx  
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magma_lazer");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/biting_echoes_trail");
        }
        /// <summary>
        /// spawns the spell object at the owner as if spell was cast
        /// </summary>
        public override float Shoot()
        {
            // A failed readiness check ends the shot with no bullet and a return of 0.
            if (CheckReadyAndApplybuffs(true) == false) return 0f;

            Spell_GlobuleBoss_BitingEchoes_Bullet bullet =
                new Spell_GlobuleBoss_BitingEchoes_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            // The bullet's setup is finalized before it is added to bullets.
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
