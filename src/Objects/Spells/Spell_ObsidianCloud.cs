/*
 * Places an obsidian cloud at a target point instead of firing a bullet. Setup registers the
 * sounds, the puddle particle at under-objects depth and the explosion particle that the placer
 * uses. Shoot finalizes the placer and adds it to the screen's objects. The cooldown scales with
 * the owner's multiplier.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using ProjectMercury.Emitters;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using UberLibrary;
using Microsoft.Xna.Framework;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    class Spell_ObsidianCloud : Spell {
        public Spell_ObsidianCloud(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.ObsidianCloud, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/obsidian_cloud_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/obsidian_cloud_explode");
            s_explode_volume = 0.1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/obsidian_cloud_puddle", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/obsidian_cloud_explode");
        }

        public override float Shoot()
        {
            // When the spell is not ready it returns 0 and places nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            // The target point is limited by the spell's cast range.
            Vector2 target = GetInstantCastPosition(spell_data.cast_range);
            Spell_ObsidianCloud_Buff_Placer p = new Spell_ObsidianCloud_Buff_Placer(this, target, -1, null);
            // The placer is finalized before it is added to the screen, so it is complete when the
            // screen first updates it.
            p.FinalizeSetup();
            screen_source.objects.Add(p);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // This spell reads its cooldown from component 2, not component 1. The result is
            // component 2 times the owner's multiplier, or component 2 alone when there is no
            // owner.
            return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
