using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Places an obsidian cloud placer at a point within cast range. The placer does the rest.
    /// </summary>
    class Spell_Shadow_Wraith_ObsidianCloud : Spell
    {
        public Spell_Shadow_Wraith_ObsidianCloud(Updatable owner, bool setup, int unique_id_override)
            : base(390, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            //sound effects are always the same, be sure to load from existing tables first
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/obsidian_cloud_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/obsidian_cloud_explode");
            s_explode_volume = .1f;

            // The puddle is drawn under objects so units stay visible on top of it.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/obsidian_cloud_puddle",
                     ParticleDepth.UnderObjects);

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/obsidian_cloud_explode");
        }
        public override float Shoot()
        {
            //Always call, determines if this spell is cast or not, it will check the readiness, cancel cast buffs, apply cooldown buffs
            //and also, if this spell is in a melee state and it has a cooldown, it will set the owner to stop attacking
            if (!CheckReadyAndApplybuffs()) { return 0; }

            // The placement point is capped by the spell's cast range.
            Vector2 cast_position = GetInstantCastPosition(spell_data.cast_range);
            Spell_Shadow_Wraith_ObsidianCloud_Buff_Placer sub = new Spell_Shadow_Wraith_ObsidianCloud_Buff_Placer(this, cast_position, -1, null);
            sub.FinalizeSetup();
            // Add, Remove and Insert(0) leave the placer at index 0 of the objects list, ahead of
            // every existing object wherever that list's order matters.
            screen_source.objects.Add(sub);
            screen_source.objects.Remove(sub);
            screen_source.objects.Insert(0, sub);
            return GetCurrentGlobalCooldown();
        }
    }
}
