using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;
using UberLibrary;


namespace Runers.Objects
{
    /// <summary>
    /// Training target built on the brown rat sprite sheet and sounds. Its very large hp pool keeps
    /// it standing through long damage tests.
    /// </summary>
    class Enemy_DemoDummy : Enemy
    {

        //Custom data decl
        private Vector2 direction = Vector2.One;
        public Vector2 demo_origin = Vector2.One;
        //Custom data decl END

        public Enemy_DemoDummy(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Demo Dummy";
            //This is the object ID, used when registering a new enemy.
            unique_object_id = 18;

            // Stats are set in the constructor, before LoadContent, which copies base_hp into
            // current_hp and max_hp.
            base_move_speed = 20;
            base_hp = 10000;
            base_density = 1f;
            // Damage is per second of contact, not per hit.
            damage = 1; //How much damage this enemy does per sec on hit
            body_size = 0.50f;

        }

        public override void LoadContent()
        {
            base.LoadContent();

            //Particles & Sounds
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die"); //Registers the ParticleEffect called part and returns it
            spells = new List<Spell>();
            s_hit_volume = 0.025f;

            //SFX
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            //Texture decl
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { new Point(1, 3) }); //See documentation for function
            // At 0.13 each frame stays up for about two updates at 16 updates per second.
            utm.SetSpeed(texture_left, 0.13f); //This speed controls the time between frames are displayed. The standard is 16 updates per second.
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse); // How the animation behaves when it reaches the end of the animation

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { new Point(1, 1) }); //See documentation for function
            utm.SetSpeed(texture_up, 0.13f); //This speed controls the time between frames are displayed. The standard is 16 updates per second.
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse); // How the animation behaves when it reaches the end of the animation

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { new Point(1, 0) }); //See documentation for function
            utm.SetSpeed(texture_down, 0.13f); //This speed controls the time between frames are displayed. The standard is 16 updates per second.
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse); // How the animation behaves when it reaches the end of the animation

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { new Point(1, 2) }); //See documentation for function
            utm.SetSpeed(texture_right, 0.13f); //This speed controls the time between frames are displayed. The standard is 16 updates per second.
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse); // How the animation behaves when it reaches the end of the animation

            //Texture decl
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { new Point(3, 3) }); //See documentation for function
            // Each hurt animation is a single frame held for 15 before it returns to the standard
            // animation.
            utm.SetPause(texture_hurt_left, 15);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { new Point(3, 1) });//See documentation for function
            utm.SetPause(texture_hurt_up, 15);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { new Point(3, 0) }); //See documentation for function
            utm.SetPause(texture_hurt_down, 15);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4, new Point[] { new Point(3, 2) }); //See documentation for function
            utm.SetPause(texture_hurt_right, 15);

            // The standard animation must be one of the textures registered above.
            utm.SetStandardAnimation(texture_down); //sets the default texture. Needs to be set for every enemy.

            //Function assignments
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            on_hit_sound_function = OnHitSoundFunction1;

            //Body decl
            CreateStandardBody();

            //Final decl
            current_hp = base_hp;
            max_hp = current_hp; //Sets the maximum hp to the enemies starting hp
        }

        /// <summary>
        /// Draws nothing once dead. Each call opens and closes its own sprite batch in camera
        /// space.
        /// </summary>
        public override void Draw(RunersTime time)
        {
            if (!dead)
            {
                //SpriteBatch
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                Color start_color = Color.White;

                if (red_flash > 0)
                {
                    // Green and blue run from 0 up to 255 as red_flash counts down from 10. At 10
                    // the tint is pure red, at 5 green and blue are 127, and at 0 the tint is
                    // white again.
                    start_color = Color.FromNonPremultiplied(255, (int)MathHelper.Lerp(0, 255, 1 - (float)red_flash / (float)10), (int)MathHelper.Lerp(0, 255, 1 - (float)red_flash / (float)10), 255);
                    // The flash fades by one step per Draw call, not per second of game time.
                    red_flash--;
                }
                // This forces the left-facing animation every frame, whatever direction the dummy
                // moves.
                utm.SetStandardAnimation(texture_left);
                utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, start_color, 0, SpriteEffects.None, 0, 1);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

    }
}
