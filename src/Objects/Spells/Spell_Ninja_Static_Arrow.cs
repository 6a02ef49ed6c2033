/*
 * Static Arrow spell, data index 494, and its bullet, data index 398. Each cast picks one of three
 * firing patterns at random: a two-arrow fork, two arrows in a row, or two parallel arrows. All
 * bullets from one cast share one SpellCastData. Each bullet plays the fire sound when built.
 * While flying, it draws lightning segments and a matching light from its last sampled position to
 * where it is now. When it hits a wall, it ends with a final segment and a spray of sparks.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;

using Runers.Utilities;

using Krypton;
using Krypton.Lights;

using UberLibrary;

namespace Runers.Objects.Spells
{

    class Spell_Ninja_Static_Arrow : Spell
    {

        public Spell_Ninja_Static_Arrow(Updatable owner, bool setup, int unique_id_override)
            : base(494, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/static_arrow_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/static_arrow_explode");
            s_explode_volume = 0.1f;
        }

        public override float Shoot()
        {
            // If the spell is not ready, the method returns 0 and no pattern is fired.
            if (!CheckReadyAndApplybuffs())
                return 0f;

            // Cases 0, 1 and 2 each map to one pattern. Any other value would fire nothing but
            // still return the global cooldown.
            switch (Globals.RandomInt(3))
            {
                case 0:
                    Fire2Fork();
                    break;
                case 1:
                    Fire2Straight();
                    break;
                case 2:
                    FireSpacedParallel();
                    break;
            }
            return GetCurrentGlobalCooldown();
        }

        private void Fire2Fork()
        {
            SpellCastData cast_data = CreateSpellCastData();
            // The two arrows leave from the caster's position at +0.3 and −0.3 rad, about 17°
            // either side of its facing.
            Spell_Ninja_Static_Arrow_Bullet bulletA = new Spell_Ninja_Static_Arrow_Bullet(this, owner.body.Position, owner.body.Rotation + 0.3f, -1, cast_data);
            bulletA.FinalizeSetup();
            bullets.Add(bulletA);

            Spell_Ninja_Static_Arrow_Bullet bulletB = new Spell_Ninja_Static_Arrow_Bullet(this, owner.body.Position, owner.body.Rotation - 0.3f, -1, cast_data);
            bulletB.FinalizeSetup();
            bullets.Add(bulletB);
        }

        /// <summary>
        /// Both queued calls read the caster's position and rotation when they run, so each arrow
        /// follows the caster's current aim. Neither call checks for a null owner or body.
        /// </summary>
        private void Fire2Straight()
        {
            SpellCastData cast_data = CreateSpellCastData();
            ScriptFunction script_function = new ScriptFunction(delegate(RunersTime time, object data)
            {
                Spell_Ninja_Static_Arrow_Bullet bullet = new Spell_Ninja_Static_Arrow_Bullet(this, owner.body.Position, owner.body.Rotation, -1, cast_data);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            });
            Script burst_script = new Script(screen_source);

            // The arrows are timed at 0.1 s and 0.6 s after the script starts, so they come 0.5 s
            // apart.
            burst_script.AddFunction(script_function, 0.1f, null, false);
            burst_script.AddFunction(script_function, 0.6f, null, false);
        }

        private void FireSpacedParallel()
        {
            SpellCastData cast_data = CreateSpellCastData();
            // Left Side
            Vector2 origin = new Vector2(0f, 3f);
            uber_Misc.RotateVector(ref origin, owner.body.Rotation);
            Spell_Ninja_Static_Arrow_Bullet bulletA = new Spell_Ninja_Static_Arrow_Bullet(this, owner.body.Position + origin, owner.body.Rotation, -1, cast_data);
            bulletA.FinalizeSetup();
            bullets.Add(bulletA);
            // Right Side
            origin = new Vector2(0f, -3f);
            uber_Misc.RotateVector(ref origin, owner.body.Rotation);

            Spell_Ninja_Static_Arrow_Bullet bulletB = new Spell_Ninja_Static_Arrow_Bullet(this, owner.body.Position + origin, owner.body.Rotation, -1, cast_data);
            bulletB.FinalizeSetup();
            bullets.Add(bulletB);
        }
    }

    /// <summary>
    /// Projectile of the static arrow. Its collision box uses Category.Cat11, and its damage is
    /// rune-scaled. It draws a lightning trail that is refreshed every 0.05 s.
    /// </summary>
    internal class Spell_Ninja_Static_Arrow_Bullet : Bullet
    {
        /// <summary>
        /// This is the start of the trail segment that is not yet drawn. Update moves it forward
        /// after each segment, and Die uses it for the final segment.
        /// </summary>
        Vector2 last_position = Vector2.Zero;
        /// <summary>
        /// This holds the game time of the last trail sample, which Update compares against its
        /// 0.05 s interval.
        /// </summary>
        TimeSpan last_position_check = TimeSpan.Zero;
        /// <summary>
        /// Lights of earlier trail segments to expire; none are kept, since LoadLight already
        /// replaces the bullet's one light.
        /// </summary>
        List<Light2D> listOfLights;

        public Spell_Ninja_Static_Arrow_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(398, unique_id_override, source, cast_data)
        {

            CreateStandardBody(Category.Cat11);
            body.Position = origin;
            // Seeding with the spawn point makes the first trail segment start where the arrow was
            // fired, not at the origin.
            last_position = body.Position;
            SetDirectionRotationStandard(direction_radians);

            // Every bullet plays the fire sound, so the fork and parallel patterns play it twice
            // per cast.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Component 0 of spell 494 is scaled by the cast's damage modifier. For example, a
            // component value of 4.3 and a modifier of 1.5 give 6.45.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;
                // Knockback is applied only when OnHit reports the hit landed.
                if (victim.OnHit(this))
                {
                    ApplyForceToTarget(victim);
                }
                // A victim hit does not end the arrow, so it keeps flying. Because its data allows
                // multiple hits, it can hit again.
                return false;
            }
            else if (StandardBulletCollisionWallCheck(b))
            {
                // Only a wall ends the arrow here. It dies as not expired, which triggers the
                // impact effects in Die.
                Die(false);
                return true;
            }
            else
            {
                return false;
            }
        }

        public override void Die(bool expired)
        {
            // The remove_me check keeps a second Die call from drawing the impact effects again.
            if (remove_me)
                return;

            // Impact effects are drawn only for a wall death. An arrow that runs out its duration
            // vanishes without them.
            if (!expired)
            {
                
                // The last trail segment is drawn three times over, in white, yellow and white,
                // matching the segments drawn in Update.
                LightningDrawer lightner = new LightningDrawer(screen_source, true, true);
                lightner.AddBeam(last_position, body.Position,
                                    4f, 4f,
                                    1, Color.White, 255,
                                    20);
                lightner.AddBeam(last_position, body.Position,
                                    4f, 4f,
                                    1, Color.Yellow, 255,
                                    20);
                lightner.AddBeam(last_position, body.Position,
                                    4f, 4f,
                                    1, Color.White, 255,
                                    20);
                // after explosion effects
                lightner.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)),
                                    4f, 4f,
                                    1, Color.White, 255,
                                    15);
                lightner.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)),
                                    4f, 4f,
                                    1, Color.White, 255,
                                    15);
                lightner.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)),
                                    4f, 4f,
                                    1, Color.White, 255,
                                    15);
                lightner.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)),
                                    4f, 4f,
                                    1, Color.White, 255,
                                    15);
                lightner.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)),
                                    4f, 4f,
                                    1, Color.White, 255,
                                    15);

                screen_source.objects.Add(lightner);
            }
            // The base Die runs last, after the effects have read body.Position and last_position.
            base.Die(expired);
        }

        public override void Update(RunersTime time)
        {
            // The body null check follows base.Update because the trail reads body.Position.
            base.Update(time);
            if(body != null)
            {
                // The trail is sampled at most once every 0.05 s, not every frame, which limits
                // how many LightningDrawer objects are created.
                if(uber_Misc.has_time_expired(0.05f, last_position_check, time))
                {
                    last_position_check = time.gameTime;
                    LightningDrawer lightner = new LightningDrawer(screen_source, true, true);
                    lightner.AddBeam(last_position, body.Position,
                                        4f, 4f,
                                        1, Color.White, 255,
                                        20);
                    lightner.AddBeam(last_position, body.Position,
                                        4f, 4f,
                                        1, Color.Yellow, 255,
                                        20);
                    lightner.AddBeam(last_position, body.Position,
                                        4f, 4f,
                                        1, Color.White, 255,
                                        20);
                    screen_source.objects.Add(lightner);

                    // Lighting effects
                    if (listOfLights != null)
                    {
                        // This loop expires all previous trail lights before a new one is loaded,
                        // so old lights do not build up.
                        foreach (Light2D light in listOfLights)
                        {
                            light.Expire();
                        }
                    }
                    // The light follows a jagged edge between the same two points as the segment
                    // just drawn.
                    List<Vector2> Edge = LightningDrawer.BuildJaggedEdge(last_position, body.Position,
                                                                    5f, 1f);
                    LoadLight(screen_source, screen_source.mLightTexture,
                                    7f, Color.White,
                                    5f, 1f, ShadowType.Illuminated, true, Edge);

                    // last_position is updated only after the beams and the light have used it.
                    // Each new segment therefore begins where the previous one ended, with no gaps
                    // in the trail.
                    last_position = body.Position;
                }
            }
        }
    }
}
