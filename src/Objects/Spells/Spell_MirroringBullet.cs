/*
 * Fires a mirroring bullet along the owner's facing and gives the caster a mirroring buff on each
 * cast. Setup registers the sounds and particles that the bullet reads through its spell. It adds
 * the caster buff only once. Shoot finalizes the bullet before adding it to the spell's bullet
 * list.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects.Spells {
    class Spell_MirroringBullet : Spell {
        public Spell_MirroringBullet(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.MirroringBullet, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mirroring_bullet_shoot");
            s_fire_volume = 0.15f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mirroring_bullet_explode");
            s_explode_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mirroring_bullet_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mirroring_bullet_explode");
            // The guard keeps repeated Setup calls from adding the caster buff twice.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_MirroringBullet_Buff(this));
            }
        }

        public override float Shoot()
        {
            // When the spell is not ready it returns 0 and fires nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            Spell_MirroringBullet_Bullet slash = new Spell_MirroringBullet_Bullet(this, owner.body.Rotation, -1, null);
            slash.FinalizeSetup();
            bullets.Add(slash);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // The result is component 1 times the owner's cooldown multiplier, or component 1
            // alone when there is no owner.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
