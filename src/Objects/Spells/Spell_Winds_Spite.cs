/*
 * Defines spell 109, which buffs its caster and shortens existing wards. Setup registers the fire
 * sound, particle and overlay texture, and adds a cooldown buff and a density debuff to the
 * caster. Each successful Shoot applies those buffs, plays effects and halves the duration of
 * every BuffPlacer whose spell owner is currently updating. It then fades the overlay in and
 * returns the global cooldown.
 */
#region Using Statements
using System;
using System.Collections.Generic;

using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

using Krypton;
using Krypton.Lights;

using UberLibrary;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;
#endregion

namespace Runers.Objects.Spells
{
    class Spell_Winds_Spite : Spell
    {
        public Spell_Winds_Spite(Updatable owner, bool setup, int unique_id_override)
            : base(109, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            #region Sounds & Particles
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/featherweight_shoot");
            s_fire_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/featherweight_shoot");
            #endregion
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/Winds_spite_texture");

            #region buffs setup
            // Guard that keeps a repeated Setup from adding the caster buffs twice.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Winds_Spite_CD_Buff(this));
                applies_on_caster.Add(new Spell_Winds_Spite_Density_Debuff(this));
            }
            #endregion
        }
        /// <summary>
        /// Matches any BuffPlacer whose spell source and owner are set and whose owner has the
        /// Update flag in its active state, whoever that owner is.
        /// </summary>
        static Predicate<Updatable> oge = p => (p is BuffPlacer) && (p as BuffPlacer).spell_source != null && (p as BuffPlacer).spell_source.owner != null && (((p as BuffPlacer).spell_source.owner.active & ActiveState.Update) == ActiveState.Update);
        public override float Shoot()
        {
            // When the spell is not ready, nothing happens and 0 is returned as the cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            #region change duration of existing wards
            List<Updatable> lu = screen_source.GetAllObjects(new UpdatableType[] { UpdatableType.Buffplacer });
            List<Updatable> ibs = lu.FindAll(oge);

            // Halving compounds across casts: a duration of 8 becomes 4, then 2.
            foreach (Updatable u in ibs)
            {
                (u as BuffPlacer).duration /= 2f;
            }
            #endregion

            // Full-screen fade-in using the spell texture tinted white with alpha 90.
            screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, texture1, uber_Misc.ApplyAlpha(Color.White, 90), 0);

            return GetCurrentGlobalCooldown();
        }
    }
}
