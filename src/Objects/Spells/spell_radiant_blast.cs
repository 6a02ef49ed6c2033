/*
 * Defines the Radiant Blast spell. Setup registers its fire and explode sounds and its trail and
 * explosion particles, Shoot fires one Spell_Radiant_Blast_Bullet along the owner's facing, and
 * the cooldown scales with the owner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells {
    class Spell_Radiant_Blast : Spell {
        public Spell_Radiant_Blast(Updatable owner, bool setup, int unique_id_override) : base(137, owner, setup, unique_id_override) {
        }

        public override void Setup() {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/radiant_blast_shoot");
            this.s_fire_volume = 0.1f;
            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/radiant_blast_explode");
            this.s_explode_volume = 0.08f;
            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/radiant_blast_trail");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/radiant_blast_explode");
        }

        public override float Shoot() {
            // When the spell is not ready, nothing is fired and 0 is returned instead of a
            // cooldown.
            if (!this.CheckReadyAndApplybuffs(true)) {
                return 0f;
            }
            var a = new Spell_Radiant_Blast_Bullet(this, this.owner.body.Rotation, -1, null);
            a.FinalizeSetup();
            this.bullets.Add(a);

            return this.GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown() {
            // Component 2 times the owner's cooldown factor, or times 1 with no owner; for
            // example, a component of 4 with an owner factor of 0.5 gives 2.
            return this.GetComponent(this, 2) * (this.owner == null ? 1f : this.owner.GetCurrentCooldown());
        }
    }
}
