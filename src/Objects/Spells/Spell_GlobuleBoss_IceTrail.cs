/*
 * An ice trail spell that keeps laying ice patches under its owner for a while after one cast.
 * Shoot checks readiness, captures the cast data, records the fire time and starts a 5-second
 * window. Each Update then spawns a buff placer at the owner's body position every 0.03 seconds
 * until the window expires. Every placer from a single cast shares the cast data captured in
 * Shoot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Forms = System.Windows.Forms;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_IceTrail : Spell
    {
        /// <summary>
        /// True from Shoot until current_duration has passed since fire_time.
        /// </summary>
        bool fired;
        /// <summary>
        /// Length of the laying window in seconds; Shoot resets it to 5 on every cast.
        /// </summary>
        public float current_duration;
        TimeSpan last_lay_time = TimeSpan.Zero;
        /// <summary>
        /// Captured once per cast so that every placer from that cast uses the same data.
        /// </summary>
        SpellCastData cast_data;

        public Spell_GlobuleBoss_IceTrail(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.GlobuleIceTrail, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            //SFX //returns sfx index
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_trail");
            s_fire_volume = .1f;

            //HitParticles
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/ice_trail", ParticleDepth.UnderObjects);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // No placers are laid and the window does not advance while the owner or its body is
            // missing.
            if (owner != null && owner.body != null)
            {
                if (fired == true)
                {
                    // At most one placer is laid per Update call, so over the 5-second window the
                    // 0.03 s interval allows no more than about 166 placers, and fewer at lower
                    // frame rates.
                    if (uber_Misc.has_time_expired((float).03, last_lay_time, time))
                    {
                        last_lay_time = time.gameTime;

                        Spell_GlobuleBoss_IceTrail_Buff_Placer placer = new Spell_GlobuleBoss_IceTrail_Buff_Placer(this, owner.body.Position, -1, cast_data);
                        placer.FinalizeSetup();

                        screen_source.objects.Add(placer);
                    }
                }

                if (fired == true)
                {
                    // The expiry check runs after laying, so the tick on which the window closes
                    // still drops a patch.
                    if (uber_Misc.has_time_expired(current_duration, fire_time, time))
                    {
                        fired = false;
                    }
                }
            }
        }

        public override float Shoot()
        {
            // If the spell is not ready, nothing starts and 0 is returned.
            if (CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }

            cast_data = CreateSpellCastData();

            fired = true;
            // fire_time is the start of the window that Update measures current_duration against.
            fire_time = screen_source.time.gameTime;
            current_duration = 5;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
