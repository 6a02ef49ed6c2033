/*
 * Places a gravity field at a target point instead of firing a bullet. Setup registers the cast
 * sound and the puddle particle that the placer uses. Shoot builds the placer, finalizes it and
 * adds it to the screen's objects, so the placer lives outside the spell's bullet list. The
 * cooldown scales with the owner's multiplier.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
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
    class Spell_Gravity_Field : Spell {
        public Spell_Gravity_Field(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.GravityField, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/time_bubble");
            s_fire_volume = 0.15f;
            // The particle is registered at the under-objects depth, so the field draws beneath
            // units.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/gravity_field", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // When the spell is not ready it returns 0 and creates nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            // The target point is limited by the spell's cast range.
            Vector2 targetPosition = GetInstantCastPosition(spell_data.cast_range);
            // The placer is finalized before it is added to the screen, so it is complete when the
            // screen first updates it.
            Spell_Gravity_Field_Buff_Placer t = new Spell_Gravity_Field_Buff_Placer(this, targetPosition, -1, null);
            t.FinalizeSetup();
            screen_source.objects.Add(t);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // The result is component 1 times the owner's cooldown multiplier, or component 1
            // alone when there is no owner. For example, 8 × 0.75 = 6.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
