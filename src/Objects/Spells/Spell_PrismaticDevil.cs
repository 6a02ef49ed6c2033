/*
 * Defines a spell that, on each shot, rolls a random element and spawns one bullet of that kind
 * orbiting its owner. A roll past the last element is a proc that grants extra rolls. The element
 * bullets share one spell object, so each one writes its own trail or explosion particle id into
 * the spell's particle_trail or particle_explosion just before the base code runs. Setup registers
 * every element's particles and sounds, and adds the mind buff for the caster.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Orbiting fire bullet with a fixed base damage of 13, scaled by the cast's damage modifier.
    /// </summary>
    class Spell_PrismaticDevil_FireBullet : Bullet
    {
        /// <summary>
        /// Angle of the orbit around the owner, in radians, advanced each frame by
        /// HandleDevilPosition.
        /// </summary>
        float current_angle;
        readonly float current_radius = 2.0f;
        bool clockwise = true;

        public Spell_PrismaticDevil_FireBullet(Spell source, int unique_id_override, SpellCastData cast_data) : base(108, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            body.Position = source.owner.body.Position;
            // A random start angle on the full circle and a coin-flip direction keep several
            // bullets from stacking on the same path.
            current_angle = Globals.RandomFloat(MathHelper.TwoPi);
            clockwise = (Globals.RandomInt(2) == 0);
        }

        public override float GetCurrentBulletDamage()
        {
            return 13.0f * spell_cast_data.base_damage_modifier;
        }
        public override void Die(bool expired)
        {
            // The remove_me guard makes sure the particle swap and base.Die happen only once per
            // bullet.
            if (!remove_me)
            {
                spell_source.particle_explosion = ((Spell_PrismaticDevil)spell_source).particle_fire_explode;
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            // The trail id is written into the shared spell right before base.Update, so this
            // bullet's update uses the fire trail whatever another bullet set earlier.
            spell_source.particle_trail = ((Spell_PrismaticDevil)spell_source).particle_fire_trail;
            base.Update(time);
            // Passed by ref so HandleDevilPosition can store the advanced angle back into this
            // bullet.
            HandleDevilPosition(ref current_angle, current_radius, clockwise);
        }
    }

    class Spell_PrismaticDevil : Spell
    {
        /// <summary>
        /// Each particle id stays -1 until Setup registers it.
        /// </summary>
        public int particle_water_trail = -1;
        public int particle_fire_trail = -1;
        public int particle_earth_trail = -1;
        public int particle_air_trail = -1;
        public int particle_mind_trail = -1;
        public int particle_light_trail = -1;
        public int particle_dark_trail = -1;
        public int particle_speed_trail = -1;


        public int particle_water_explode = -1;
        public int particle_fire_explode = -1;
        public int particle_earth_explode = -1;
        public int particle_air_explode = -1;
        public int particle_mind_explode = -1;
        public int particle_light_explode = -1;
        public int particle_dark_explode = -1;
        public int particle_speed_explode = -1;

        /// <summary>
        /// Sound id for the shock element's explosion, registered from the spark shoot sound.
        /// </summary>
        public int s_shock_explode = -1;

        public Spell_PrismaticDevil(Updatable owner, bool setup, int unique_id_override) : base(174, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/prismatic_devil_shoot"); s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/prismatic_devil_explode"); s_explode_volume = 0.1f;
            s_shock_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");

            // particle_trail2 is the proc effect that Shoot triggers at the owner when a roll
            // lands past the last element.
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_proc");
            particle_fire_trail = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_fire_trail", ParticleDepth.UnderObjects);
            particle_fire_explode = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_fire_explode", ParticleDepth.UnderObjects);

            particle_water_trail = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_water_trail", ParticleDepth.UnderObjects);
            particle_water_explode = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_water_explode", ParticleDepth.UnderObjects);

            particle_earth_trail = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_earth_trail", ParticleDepth.UnderObjects);
            particle_earth_explode = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_earth_explode", ParticleDepth.UnderObjects);

            particle_air_trail = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_air_trail", ParticleDepth.UnderObjects);
            particle_air_explode = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_air_explode", ParticleDepth.UnderObjects);

            particle_dark_trail = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_dark_trail", ParticleDepth.UnderObjects);
            particle_dark_explode = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_dark_explode", ParticleDepth.UnderObjects);

            particle_mind_trail = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_mind_trail", ParticleDepth.UnderObjects);
            particle_mind_explode = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_mind_explode", ParticleDepth.UnderObjects);

            particle_light_trail = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_light_trail", ParticleDepth.UnderObjects);
            particle_light_explode = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_light_explode", ParticleDepth.UnderObjects);

            particle_speed_trail = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_speed_trail", ParticleDepth.UnderObjects);
            particle_speed_explode = screen_source.RegisterPEMParticle("particles/xml/prismatic_devil_speed_explode", ParticleDepth.UnderObjects);

            // The mind buff is added only when the spell's buffs have not been set up yet, so a
            // second Setup call does not add it again.
            if (this.BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_PrismaticDevil_MindBuff(this));
            }
        }

        public override float Shoot()
        {
            // Unlike the other spells here, this one checks ready and fizzles itself and does not
            // apply buffs on every cast. Caster buffs are applied only when a mind bullet is
            // rolled.
            if (!ready || this.SpellCastFizzles())
                return 0;

            float cd_modifier = 1.0f;

            // The loop runs once by default. A proc adds 2 to i, so after the loop's own decrement
            // two more rolls follow; for example i goes 1 to 3 to 2, then 1 after the next roll,
            // then 0.
            for (int i = 1; i > 0; i--)
            {
                // Values from 0 to 9 pick one of nine elements in steps of 1, and anything from 9
                // up is a proc. Raising component 0 widens the proc band to component 0 out of 9
                // plus component 0.
                float rand = Globals.RandomFloat(9.0f + GetComponent(this, 0));
                Bullet b = null;

                if (rand < 1.0f)
                {
                    b = new Spell_PrismaticDevil_AirBullet(this, -1, null);
                }
                else if (rand < 2.0f)
                {
                    b = new Spell_PrismaticDevil_WaterBullet(this, -1, null);
                }
                else if (rand < 3.0f)
                {
                    b = new Spell_PrismaticDevil_FireBullet(this, -1, null);
                }
                else if (rand < 4.0f)
                {
                    b = new Spell_PrismaticDevil_EarthBullet(this, -1, null);
                }
                else if (rand < 5.0f)
                {
                    b = new Spell_PrismaticDevil_ShockBullet(this, -1, null);
                }
                else if (rand < 6.0f)
                {
                    b = new Spell_PrismaticDevil_MindBullet(this, -1, null);
                    // Only the mind roll applies the spell's caster buffs, which Setup filled with
                    // the mind buff.
                    uber_Misc.ApplyBuffs(owner, this, BuffSourceList.AppliesToCaster);
                }
                else if (rand < 7.0f)
                {
                    b = new Spell_PrismaticDevil_DarkBullet(this, -1, null);
                }
                else if (rand < 8.0f)
                {
                    b = new Spell_PrismaticDevil_LightBullet(this, -1, null);
                    // A light roll halves the cooldown; with several rolls in one shot, the last
                    // light roll decides this, and the modifier is never reset to 1 inside the
                    // loop.
                    cd_modifier = 0.5f;
                }
                else if (rand < 9.0f)
                {
                    b = new Spell_PrismaticDevil_SpeedBullet(this, -1, null);
                }
                else
                {
                    // continue skips bullet creation, so b is left null on this path and
                    // FinalizeSetup is never reached with it.
                    i += 2; //proc again
                    screen_source.TriggerPEMParticle(this.particle_trail2, owner.MyPositionInPixels);
                    continue;
                }

                b.FinalizeSetup();
                bullets.Add(b);
            }

            // The fire sound plays once per shot, however many bullets the rolls made.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            SetSpellShotTimings();

            // The multiply comes after SetSpellShotTimings, so it scales the value
            // current_cooldown holds once the timings are set. The method still returns the global
            // cooldown.
            current_cooldown *= cd_modifier;
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// Orbiting earth bullet, built the same way as the fire bullet, with a size fixed at 1 times
    /// the cast's bullet size and its own earth trail and explosion particles.
    /// </summary>
    class Spell_PrismaticDevil_EarthBullet : Bullet
    {
        float current_angle;
        readonly float current_radius = 2.0f;
        bool clockwise = true;

        public Spell_PrismaticDevil_EarthBullet(Spell source, int unique_id_override, SpellCastData cast_data) : base(108, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            body.Position = source.owner.body.Position;
            current_angle = Globals.RandomFloat(MathHelper.TwoPi);
            clockwise = (Globals.RandomInt(2) == 0);
        }

        public override float GetCurrentBulletSize()
        {
            return 1.0f * spell_cast_data.bullet_size;
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                // The earth explosion id is written into the shared spell just before base.Die,
                // which runs only once because of the remove_me guard.
                spell_source.particle_explosion = ((Spell_PrismaticDevil)spell_source).particle_earth_explode;
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            spell_source.particle_trail = ((Spell_PrismaticDevil)spell_source).particle_earth_trail;
            base.Update(time);
            HandleDevilPosition(ref current_angle, current_radius, clockwise);
        }
    }
}
