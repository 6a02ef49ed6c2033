/*
 * Sets up the jester ball spell, entry 355, and fires its three colored ball bullets. Setup
 * registers throw, hit and bounce sounds, loads one texture per color and registers one burst
 * particle per color, storing the results in public fields. ShootYellow, ShootRed and ShootGreen
 * each build the matching bullet from this spell, finalize it and add it to the spell's bullets
 * list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;
using Runers.Objects.Enemies;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Ball : Spell
    {
        #region PROPERTIES AND FIELDS

        //Red rotating ball
        public Texture2D textureRed;
        /// <summary>
        /// Holds the value returned by RegisterPEMParticle, not an emitter; the green and yellow
        /// fields follow the same pattern.
        /// </summary>
        public int particleRedTrigger;

        //Green rotating ball
        public Texture2D textureGreen;
        public int particleGreenTrigger;

        //yellow rotating ball
        public Texture2D textureYellow;
        public int particleYellowTrigger;
        

        #endregion  

        #region CONSTRUCTORS

        /// <summary>
        /// The constructor body is empty; all assets are loaded in Setup, which calls base.Setup
        /// before registering anything.
        /// </summary>
        public Spell_Maniacal_Jester_Ball(Updatable owner, bool setup, int unique_id_override)
            : base(355, owner, setup, unique_id_override)
        {
             

        }

        #endregion
        #region METHODS

        public override void Setup()
        {
            base.Setup();

            //SOUND EFFECTS
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/mindboss2/jester_ball_throw");
            // Each sound gets its own volume of 0.1. These are the same s_fire, s_explode and
            // s_explode2 fields that other bullets in this code read through spell_source.
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/mindboss2/jester_ball_hit");
            s_explode_volume = 0.1f;

            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/mindboss2/jester_ball_bounce");
            s_explode2_volume = 0.1f;

            //TEXTURES
            textureRed = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/mindboss2/jester_ball_red");
            textureGreen = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/mindboss2/jester_ball_green");
            textureYellow = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/mindboss2/jester_ball_yellow");

            //PARTICLES
            particleRedTrigger = screen_source.RegisterPEMParticle("particles/enemies/mindboss2/jester_ball_burst_red");
            particleGreenTrigger = screen_source.RegisterPEMParticle("particles/enemies/mindboss2/jester_ball_burst_green");
            particleYellowTrigger = screen_source.RegisterPEMParticle("particles/enemies/mindboss2/jester_ball_burst_yellow");
        }

        public void ShootYellow()
        {
            // FinalizeSetup runs before the bullet is added to bullets, the same order used in all
            // three Shoot methods.
            Spell_Maniacal_Jester_Yellow_Ball_Bullet jmb_yb = new Spell_Maniacal_Jester_Yellow_Ball_Bullet(this, -1, null);
            jmb_yb.FinalizeSetup();
            bullets.Add(jmb_yb);
        }

        public void ShootRed()
        {
            Spell_Maniacal_Jester_Red_Ball_Bullet jmb_rb = new Spell_Maniacal_Jester_Red_Ball_Bullet(this, -1, null);
            jmb_rb.FinalizeSetup();
            bullets.Add(jmb_rb);
        }

        public void ShootGreen()
        {
            Spell_Maniacal_Jester_Green_Ball_Bullet jmb_gb = new Spell_Maniacal_Jester_Green_Ball_Bullet(this, -1, null);
            jmb_gb.FinalizeSetup();
            bullets.Add(jmb_gb);
        }
        #endregion
    }
}
