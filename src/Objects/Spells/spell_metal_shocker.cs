/*
 * Holds two classes. The shocker spell spawns a Spell_Metal_Shocker_Bullet at a random spot on the
 * room's wall on each ready shot. The chakram sweep bullet spins, is pushed sideways for its first
 * 4 seconds and, from 2 seconds on, is pulled back toward its spell's owner. That pull grows every
 * update until the bullet comes close enough to the owner to die.
 */
using Runers.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;




namespace Runers.Objects.Spells
{
    class Spell_Metal_Shocker : Spell
    {

        public Spell_Metal_Shocker(Updatable owner, bool setup, int unique_id_override) : base(497, owner, setup, unique_id_override)
        {
            remove_if_no_bullets_or_owner = false;
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/shock_devil_hit");
            s_explode_volume = 0.28f;
        }

        public override float Shoot()
        {
            // Only the ready flag is checked; unlike the other spells here,
            // CheckReadyAndApplybuffs is not called.
            if (ready == false)
                return 0f;

            SetSpellShotTimings();

            Spell_Metal_Shocker_Bullet bullet = new Spell_Metal_Shocker_Bullet(this, screen_source.current_room.RandomSpotOnWall(-1, 0.5f), -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }

    }

    class Spell_Metal_Chakram_Sweep_Bullet : Bullet
    {
        Vector2 force_direction;

        /// <summary>
        /// Visual spin only: it advances 0.08 rad per update and is passed to Draw, independent of
        /// the physics body's rotation.
        /// </summary>
        float rotation = 0f;

        /// <summary>
        /// Starts at 1 and grows by 0.01 per update once homing begins; it scales the pull and the
        /// speed cap, and its square is the catch radius.
        /// </summary>
        float homing_power = 1.0f;


        public Spell_Metal_Chakram_Sweep_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(393, unique_id_override, source, cast_data)
        {
            // The push runs a quarter turn from the requested angle, so a direction of 0 gives a
            // push at π/2. It is computed before the 45° subtraction below, so it keeps the
            // unmodified angle.
            force_direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians + (float)MathHelper.Pi / 2f);

            direction_radians -= MathHelper.ToRadians(45f);
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.BlanchedAlmond, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);

            apply_force_when_finalized = true;
            use_particle_trail = false;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (body != null && !destroy_me && !remove_me)
            {
                // Drawn in its own SpriteBatch pass using the camera view transform, centred on
                // the texture at 0.15 times visual_scale.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 0.15f * visual_scale, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            rotation += 0.08f;

            if (body != null)
            {
                // The sideways push lasts until 4 s after firing and homing starts at 2 s, so both
                // act between 2 and 4 s.
                if (!uber_Misc.has_time_expired(4f, fire_time, time))
                {
                    ApplyForce(force_direction, 0.7f);
                }

                if (uber_Misc.has_time_expired(2f, fire_time, time))
                {
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position, spell_source.owner.body.Position), homing_power * (float)this.base_bullet_speed / 3f);
                    EnforceMaxSpeed((float)base_bullet_speed * homing_power * 1.5f);
                    // The catch radius is homing_power squared: 1 when homing starts. After 100
                    // homing updates homing_power is 2, so the bullet then dies within 4 units of
                    // the owner.
                    if (Vector2.Distance(body.Position, spell_source.owner.body.Position) < homing_power * homing_power)
                        Die(true);
                    homing_power += 0.01f;
                }
            }
        }
    }
}
