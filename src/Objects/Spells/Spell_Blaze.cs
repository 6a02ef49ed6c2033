/*
 * Defines three spell objects: a pink-lit bullet built at its owner's body, a spell that fires one
 * Spell_FlameDevil_Bullet along the owner's rotation, and a dash spell that drops a placer object
 * at the owner's position every 0.03 seconds for a timed window after each cast. Each spell's
 * Setup registers its sounds and particles with screen_source. Shoot gates on
 * CheckReadyAndApplybuffs and returns the global cooldown on success, or 0 when the spell is not
 * ready. BlazingDash splits its work: Shoot opens the window, and Update spawns the placers and
 * closes it.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using UberLibrary;

using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_MagicMissile_Bullet : Bullet
    {
        public Spell_MagicMissile_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(7, unique_id_override, source, cast_data)
        {
            // The body starts at the owner's body position, so the owner and its body must already
            // exist when the bullet is built.
            CreateStandardBodyExt(Category.Cat3, spell_source.owner.body.Position);

            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 15.0f, Color.DeepPink, 5.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
    }

    class Spell_FlameDevil : Spell
    {
        public Spell_FlameDevil(Updatable owner, bool setup, int unique_id_override) : base(57, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flame_devil_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/flame_devil_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/flame_devil");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/flame_devil_explode");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true))
            {
                // -1 is passed as unique_id_override, as every spawn in this file does, and the
                // bullet is finalized before it is stored in bullets.
                Spell_FlameDevil_Bullet sfdb = new Spell_FlameDevil_Bullet(this, owner.body.Rotation, -1,null);
                sfdb.FinalizeSetup();

                bullets.Add(sfdb);

                return GetCurrentGlobalCooldown();
            }
            return 0.0f;
        }
        public override float GetCurrentCooldown()
        {
            // Scales component 2 by the owner's cooldown factor, or by 1 with no owner; e.g. a
            // component 2 of 4 and an owner value of 0.5 give 2.
            return GetComponent(this, 2) * (owner == null ? 1.0f : owner.GetCurrentCooldown());
        }
    }
    class Spell_BlazingDash : Spell
    {
        /// <summary>
        /// Game time of the last placer drop, compared against 0.03 s in Update to pace spawning.
        /// </summary>
        System.TimeSpan last_lay_time = TimeSpan.Zero;
        /// <summary>
        /// True while the dash window is open; set by Shoot, cleared by Update once fire_duration
        /// has passed since fire_time.
        /// </summary>
        bool fired;
        /// <summary>
        /// Length in seconds of the current window, recomputed on every cast.
        /// </summary>
        float fire_duration;
        public Spell_BlazingDash(Updatable owner, bool setup, int unique_id_override) : base(103, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/blazing_dash");
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_BlazingDash_Buff(this));
            }
        }

        /// <summary>
        /// Captured in Shoot and handed to every placer spawned during that window.
        /// </summary>
        SpellCastData cast_data;

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Without an owner body nothing is spawned and the window cannot close, since both
            // checks sit inside this guard.
            if(owner != null && owner.body != null)
            {
                // if enough time has passed
                if (fired && uber_Misc.has_time_expired(0.03f, last_lay_time, time))
                {

                    last_lay_time = time.gameTime;

                    // create a new placer
                    Spell_BlazingDash_Buff_Placer new_placer = new Spell_BlazingDash_Buff_Placer(this,owner.body.Position,-1,cast_data);
                    new_placer.FinalizeSetup();
                    screen_source.objects.Add(new_placer);

                }
                if (fired && uber_Misc.has_time_expired(fire_duration,fire_time,time))
                {
                    fired = false;
                }
            }

        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true))
            {
                // Spawn a new fire puddle at the position the player is at
                cast_data = CreateSpellCastData();
                fired = true;

                // All this nonsense to solve the problem with fire time having TimeSpan.max at first.
                fire_duration = Math.Max(((float)screen_source.time.gameTime.TotalSeconds - (float)fire_time.TotalSeconds) > fire_duration
                    ? 0f : (float)screen_source.time.gameTime.TotalSeconds - (float)fire_time.TotalSeconds, GetComponent(this, 0));
                // fire_time is updated only after fire_duration, because the duration reads the
                // previous cast time: a recast 0.4 s into a 2 s window gives max(0.4, component
                // 0), and a cast after the window has ended (elapsed above the old duration) gives
                // max(0, component 0).
                fire_time = screen_source.time.gameTime;
                return GetCurrentGlobalCooldown();
            }
            return 0.0f;
        }
    }
}
