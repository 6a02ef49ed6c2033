/*
 * Defines the earth spike spell. Unlike the projectile spells here, it places its bullet directly
 * at a cast position instead of firing it along a rotation. Shoot checks readiness and computes a
 * position from a master bullet entry's range. It refuses positions outside the current room, then
 * records shot timings and spawns the bullet. Setup registers fire and trigger sounds and a dust
 * trail particle.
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
    class Spell_EarthSpike : Spell
    {
        public Spell_EarthSpike(
            Updatable owner,
            bool setup,
            int unique_id_override
        ) : base(
            39,
            owner,
            setup,
            unique_id_override
        ) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_shoot");
            s_fire_volume = 0.17f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_trigger");
            s_explode_volume = 0.2f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");
        }

        public override float Shoot()
        {
            // Only the ready flag is checked here, not CheckReadyAndApplybuffs as in the other
            // spells, so shot timings are set explicitly further down.
            if (!ready)
                return 0.0f;

            // The placement range comes from entry 24 of the master bullet list, not from this
            // spell.
            Vector2 pos = GetInstantCastPosition(MasterSpellObject.master_bullet_list[24].range);

            // The room check uses a 0.5 margin. A rejected position returns 0 before
            // SetSpellShotTimings runs, so the spell's shot timings are left untouched.
            if (!screen_source.current_room.InsideRoomBounds(pos, 0.5f))
                return 0.0f;

            SetSpellShotTimings();

            Spell_EarthSpike_Bullet b = new Spell_EarthSpike_Bullet(
                this,
                pos,
                -1,
                null
            );

            // Finalized before it is added to the bullet list, the same order as the corruption
            // spell.
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }


    }
}
