/*
 * Defines a spell that fires one Kindle bullet per ready cast. Setup registers the fire and
 * explode sounds and the trail and explosion particles, and Shoot returns the global cooldown as
 * the wait before the next cast.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.SamplesFramework;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Kindle : Spell
    {
        #region Base
            
        public Spell_Kindle(Updatable owner, bool setup, int unique_id_override)
            : base(37, owner, setup, unique_id_override)
        {

        }

        #endregion

        #region Setup

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.10f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_explode");
            s_explode_volume = 0.10f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/kindle_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/kindle_explode");
        }

        #endregion
            
        public override float Shoot()
        {
            // An unready spell returns 0 and spawns nothing.
            if (!CheckReadyAndApplybuffs()) { return 0f; }
            { // The "cast" function of this spell class
                // The bullet faces along the owner's body rotation and gets null cast data; it is
                // finalized before being added to bullets.
                Spell_Kindle_Bullet new_bullet = new Spell_Kindle_Bullet(this, owner.body.Rotation, -1, null);
                new_bullet.FinalizeSetup();
                bullets.Add(new_bullet);
            }
            // cooldown
            return GetCurrentGlobalCooldown();
        }
    }
}
