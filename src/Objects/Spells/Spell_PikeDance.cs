/*
 * Fires four pike bullets in a cross around the owner's facing. Setup registers the sounds, the
 * texture and the explosion particle, which the bullets read through their spell. Shoot creates,
 * finalizes and adds each bullet in turn and then plays one cast sound at the owner. The cooldown
 * scales with the owner's multiplier.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    internal class Spell_PikeDance : Spell {
        public Spell_PikeDance(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.PikeDance, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/pike_dance_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/pike_dance_explode");
            s_explode_volume = 0.08f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/pike_dance_launch");
            s_fire2_volume = 0.1f;
            // The second sound has a cooldown of 1, which limits how often it can replay.
            s_fire2_cooldown = 1;
            // The texture is stored on the spell, so every pike bullet can draw with it.
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/pike_dance");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/pike_dance_explode");
        }

        public override float Shoot()
        {
            // When the spell is not ready it returns 0 and fires nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            // The bullets are 90 degrees apart, starting straight ahead, so they fly forward,
            // right, back and left relative to the owner.
            Spell_PikeDance_Bullet b = new Spell_PikeDance_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(0), -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            b = new Spell_PikeDance_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(90), -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            b = new Spell_PikeDance_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(180), -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            b = new Spell_PikeDance_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(270), -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            // The cast sound plays once for all four bullets, not once per bullet.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // The result is component 2 times the owner's cooldown multiplier, or component 2
            // alone when there is no owner.
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
