/*
 * A spell that fires a single token along the owner's current facing. Setup registers the fire and
 * explode sounds with their volume and pitch, plus trail and explosion particles. Shoot returns
 * the global cooldown, or 0 when nothing is fired.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Lights : Spell
    {
        public Spell_Lights(Updatable owner, bool setup, int unique_id_override)
            :base(109, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/lights_bullet_shoot");
            this.s_fire_volume = 0.10f;
            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/lights_bullet_explode");
            this.s_explode_volume = 0.09f;
            this.s_explode_pitch = -0.5f;
            this.particle_trail2 = this.screen_source.RegisterPEMParticle("particles/xml/lights_bullet");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/lights_bullet_explosion");
        }

        public override float Shoot()
        {
            // CheckReadyAndApplybuffs gates the cast; a false result means no token is created and
            // 0 is returned.
            if (!this.CheckReadyAndApplybuffs(true)) return 0;

            Spell_Lights_Bullet_Token lights = new Spell_Lights_Bullet_Token(this, this.owner.body.Rotation, -1, null);
            // FinalizeSetup runs after construction and before the token joins the spell's bullet
            // list.
            lights.FinalizeSetup();
            this.bullets.Add(lights);

            return this.GetCurrentGlobalCooldown();
        }
    }
}
