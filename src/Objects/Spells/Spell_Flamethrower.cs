/*
 * Defines the flamethrower spell. Setup registers a fire sound at volume 0.1 and a trail particle,
 * with no explode sound or explosion particle. Shoot fires one bullet along the owner's body
 * rotation when the readiness check passes. It returns 0 when nothing fires and the current global
 * cooldown otherwise.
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
    class Spell_Flamethrower : Spell
    {
        public Spell_Flamethrower(
            Updatable owner,
            bool setup,
            int unique_id_override
        ) : base(
            56,
            owner,
            setup,
            unique_id_override
         ) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flamethrower_shoot");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/flamethrower");
        }

        public override float Shoot()
        {
            // The same gate as the other projectile spells; a failed check creates no bullet and
            // returns 0.
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            Spell_Flamethrower_Bullet b = new Spell_Flamethrower_Bullet(
                this,
                owner.body.Rotation,
                -1,
                null
            );
            // Finalized before it is added to the bullet list.
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
