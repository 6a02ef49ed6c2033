/*
 * Defines the spark spell. Setup registers fire and explode sounds and a hit particle.
 * GetCurrentRange reads the range from this spell's component 0. Shoot fires one bullet along the
 * owner's rotation after the readiness check and returns 0 if it fails, otherwise the current
 * global cooldown.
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
    class Spell_Spark : Spell
    {
        public Spell_Spark(
            Updatable owner,
            bool setup,
            int unique_id_override
        ) : base(
            40,
            owner,
            setup,
            unique_id_override
        ) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.05f;
            // The explode sound is the magic-missile explosion, at twice the fire volume (0.1
            // against 0.05).
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        public override float GetCurrentRange()
        {
            // Range is component 0 of this spell with no further scaling.
            return GetComponent(this, 0);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            Spell_Spark_Bullet b = new Spell_Spark_Bullet(
                this,
                owner.body.Rotation,
                -1,
                null
            );
            // The bullet is added to the list before FinalizeSetup is called, the reverse of the
            // corruption and flamethrower spells.
            bullets.Add(b);
            b.FinalizeSetup();

            return GetCurrentGlobalCooldown();
        }
    }
}
