/*
 * Defines the corruption spell. Setup registers fire and explode sounds, each at volume 0.14, plus
 * explosion and trail particles. Shoot spawns one bullet in the direction the owner's body faces.
 * It returns 0 when the readiness check fails and nothing is fired, otherwise the current global
 * cooldown.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Math = System.Math;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Spells;



namespace Runers.Objects.Spells
{
    class Spell_Corruption : Spell
    {
        /// <summary>
        /// The base receives the fixed id 43. The owner, setup flag and id override are passed
        /// through unchanged.
        /// </summary>
        public Spell_Corruption(
            Updatable owner,
            bool setup,
            int unique_id_override
        ) : base(
            43,
            owner,
            setup,
            unique_id_override
        ) { }

        public override void Setup()
        {
            // Base setup runs before this spell's own sounds and particles are registered.
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/corruption_shoot");
            s_fire_volume = 0.14f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/corruption_explode");
            s_explode_volume = 0.14f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/corruption_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/corruption");
        }

        public override float Shoot()
        {
            // CheckReadyAndApplybuffs(true) gates the cast; a return of 0 means no bullet was
            // created.
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            // The owner's body rotation is used as the bullet's direction in radians. The -1 and
            // null mean no id override and no cast data.
            Spell_Corruption_Bullet b = new Spell_Corruption_Bullet(
                this,
                owner.body.Rotation,
                -1,
                null
            );
            // The bullet is finalized before it joins the list, so it is fully set up when it
            // becomes visible to the spell.
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
