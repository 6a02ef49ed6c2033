/*
 * A static torch whose light range is its real state. The range decays each update toward
 * min_lighting, can be lowered further by any caller of LowerLight, and grows with damage taken up
 * to max_lighting. Health is set so high that hits mostly brighten the torch rather than break it.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Krypton.Lights;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Framework;
using UberLibrary;
using ProjectMercury.Renderers;
using ProjectMercury;


namespace Runers.Objects.Spells
{
    class Destructable_DarkTorch : Destructible
    {
        /// <summary>
        /// Bounds for light.Range; max_lighting is also the value given to LoadLight in the
        /// constructor.
        /// </summary>
        public float max_lighting = 300;
        public float min_lighting = 30;

        public Destructable_DarkTorch(PhysicsGameScreen screen, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 21;

            screen_source = screen;

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager,
                "ui/destructibles/darktorch", 32, 0, 48, 0, 3, 1, new Vector2(16, 28),
                new Point(0, 0),
                new Point(1, 0), 
                new Point(2, 0));
            utm.SetSpeed(texture_idle, 0.2f);
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            base_density = 1;

            // With ten million hit points and no health bar, damage serves mainly to brighten the
            // light through RemoveHealth.
            base_hp = 10000000;
            max_hp = base_hp;
            current_hp = base_hp;
            hp_bar_enabled = false;

            body = BodyFactory.CreateCircle(screen_source.World, 0.3f, 1); /// Size is measured in meters (not pixels like ui elements)
            // Static, so the torch stays at the position it was given.
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            body.UserData = this;

            /// 
            /// Create a standard circular light and cast a shadow
            /// 
            LoadLight(screen_source, screen_source.mLightTexture, max_lighting, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
            {
                // Decays at 11 units per second of step time; with no damage taken, going from 300
                // to the floor of 30 takes 270 / 11 ≈ 24.5 s.
                LowerLight(11f * (float)time.stepTime.TotalSeconds);
            }
        }

        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
            base.RemoveHealth(amount, type);

            // Each point of damage adds four units of range: a hit of 10 raises it by 40, clamped
            // at max_lighting.
            light.Range += amount * 4;
            if (light.Range > max_lighting)
            {
                light.Range = max_lighting;
            }
        }

        public void LowerLight(float amount)
        {
            // Clamped at min_lighting, so draining never puts the torch fully out.
            light.Range -= amount;
            if (light.Range < min_lighting)
            {
                light.Range = min_lighting;
            }
        }
    }
}
