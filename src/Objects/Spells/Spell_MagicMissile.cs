using Runers;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Primary Attack fires a simple projectile
    /// </summary>
    class Spell_MagicMissile : Spell
    {
        // int unique_id_override keeps track of whose uid were using by setting a unique id at
        // all user and instance levels
        public Spell_MagicMissile(Updatable owner, bool setup, int unique_id_override):base(44, owner, setup, unique_id_override)
        {
            // Do nothing...
        }

        /// <summary>
        /// BuffsNotSetup guards the buff list, so running Setup again does not add a second bullet
        /// buff.
        /// </summary>
        public override void Setup()
        {
            base.Setup();

            // Setting up static audio..., only has to be "registered" once
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = 
                screen_source.RegisterPEMParticle("particles/xml/magic_missile");
            particle_explosion =
                screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");

            if (BuffsNotSetup())
                this.applies_on_caster.Add(new Spell_MagicMissile_Bullet_Buff(this));
        }

        /// <summary>
        /// Usually play a sound when spell cast
        /// If a missile it will get a target, create its image and get the trajectory.
        /// Return the global cooldown to the player
        /// </summary>
        public override float Shoot()
        {
            // If the spell is not ready, no bullet is fired and no cooldown is returned.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The bullet's direction comes from the owner's body rotation at the moment of
            // casting.
            Spell_MagicMissile_Bullet temp_bullet =
                new Spell_MagicMissile_Bullet(this, this.owner.body.Rotation, -1, null);
            temp_bullet.FinalizeSetup();
            this.bullets.Add(temp_bullet);

            // The caller receives the global cooldown to apply after a successful cast.
            return GetCurrentGlobalCooldown();
        }
    }
}
