/*
 * Bullet with an on-hit buff that is drawn and emits trail particles at a point circling its body.
 * Its speed and damage come from spell components scaled by the cast data. Each Update moves a
 * shared orbit angle forward by 50 and fires a trail particle at a point 0.2 physics units from
 * the body, rotated by that angle. Draw then places the sprite at the same orbiting point, so the
 * sprite and the trail stay together.
 */
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Krypton;
using Krypton.Lights;
using UberLibrary;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;



namespace Runers.Objects.Spells
{
    class Spell_Arcane_Creatures_Bullet : Bullet
    {
        /// <summary>
        /// Orbit angle shared by Update, which advances it and places the particle, and Draw, which
        /// places the sprite; Draw uses the value set by the most recent Update.
        /// </summary>
        private int particle_angle_degrees;
        private int particle_degrees_rate = 50;

        private Sprite sprite;

        public Spell_Arcane_Creatures_Bullet(Spell spell_source, float direction_radians, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(174, unique_id_override, spell_source, cast_data)
        {
            // The buff is built with this bullet as its source and is queued on applies_on_hit
            // before the body exists.
            Spell_Arctic_Creatures_Bullet_Buff temp_buff = new Spell_Arctic_Creatures_Bullet_Buff(this);
            this.applies_on_hit.Add(temp_buff);
            CreateStandardBody(Category.Cat3);
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/arctic_creature"));
            body.Position = position;
            SetDirectionRotationStandard(direction_radians);
            this.apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletSpeed()
        {
            // Speed is spell component 1 times the cast's bullet speed; for example, a component
            // of 10 with a speed factor of 1.2 gives 12.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is spell component 0 times the cast's base damage modifier; for example, 8
            // times 1.5 gives 12.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Draw(RunersTime time)
        {
            // The draw position is derived from body.Position, so nothing is drawn once the body
            // is gone.
            if (body != null)
            {
                // Each bullet opens and closes its own sprite batch, using the camera view
                // transform scaled for the resolution.
                this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(this.screen_source.Camera.View));

                // The sprite is drawn at the orbit point (the body position plus 0.2 on x, rotated
                // about the body by the current angle, then converted to pixels). It keeps the
                // body's rotation and is drawn at scale 1.5.
                this.screen_source.ScreenManager.SpriteBatch.Draw(
                    this.sprite.Texture,
                    ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(body.Position + new Vector2(0.2f, 0f), body.Position, particle_angle_degrees)),
                    null,
                    Color.White,
                    body.Rotation,
                    this.sprite.Origin,
                    1.5f,
                    SpriteEffects.None,
                    0.0f);

                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            //particles
            if (body != null)
            {
                // The angle grows by 50 each update; for example, 350 becomes 400 and wraps to 40.
                // A value of exactly 360 is kept, because the test is strictly greater than 360.
                particle_angle_degrees += particle_degrees_rate;

                if (particle_angle_degrees > 360)
                {
                    particle_angle_degrees -= 360;
                }
                // The particle uses the same orbit point as Draw and is scaled by visual_scale.
                screen_source.TriggerPEMParticle(spell_source.particle_trail,
                    ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(body.Position + new Vector2(0.2f, 0f), body.Position, particle_angle_degrees)),
                        visual_scale);
            }
        }
    }
}
