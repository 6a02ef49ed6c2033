/*
 * Creates the static ice wall placed by a glacial wall spell. It is a Cat9 body loaded from the
 * wall texture at the given position, with a light-blue light. Its hp of 1e9 means damage will
 * practically never bring it down, and its hp bar and combat text are hidden. Each Update nudges
 * the light range up or down by 0.2 before the base update runs.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using ProjectMercury;
using Krypton.Lights;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_GlacialWall_Wall : Destructible
    {
        public Spell_GlacialWall_Wall(Spell source, Vector2 position, int unique_id_override): base(unique_id_override)
        {
            unique_object_id = 18;
            screen_source = source.screen_source;
            spell_source = source;

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/glacial_wall");
            utm.SetStandardAnimation(texture_idle);

            base_density = 1.0f;
            // Current and max hp are both copied from the 1e9 base, so the wall starts at full
            // health.
            base_hp = 1e9f;
            current_hp = base_hp;
            max_hp = current_hp;
            hp_bar_enabled = false;
            show_combat_text = false;

            LoadLight(screen_source, screen_source.mLightTexture, 40, Color.LightBlue, 5, 1, ShadowType.Illuminated, true, true);

            // The body shape is loaded from the same texture as the sprite, and UserData links its
            // fixtures back to this wall for collision handling.
            body = screen_source.LoadBodyFromTexture("SpellSprites/glacial_wall", 1.0f, 1.0f);
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent); //collision handler
            body.CollisionCategories = Category.Cat9;
            body.UserData = this;
        }

        /// <summary>
        /// Flicker trace: rising from 44.9 gives 45.1; because 45.1 &gt; 45 the flag flips, but
        /// this update still adds 0.2 to reach 45.3. The range then falls by 0.2 per update until
        /// it is at or below 38, where the same overshoot carries it a little under 38 before it
        /// rises again.
        /// </summary>
        public override void Update(RunersTime time)
        {

            //light flicker
            if (light != null)
            {
                if (lightFlickerUp)
                {
                    if (light.Range > 45)
                    {
                        lightFlickerUp = false;
                    }
                    light.Range += 0.2f;
                }
                else
                {
                    if (light.Range <= 38)
                    {
                        lightFlickerUp = true;
                    }
                    light.Range -= 0.2f;
                }
            }

            base.Update(time);
        }
    }
}
