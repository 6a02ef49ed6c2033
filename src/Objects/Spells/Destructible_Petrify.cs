/*
 * A static, destructible rock object that is drawn in grayscale. The constructor registers one
 * death particle and five break sounds with the screen. FinalizeSetup has to run after
 * construction: it pins the body, hooks up collisions, puts the body in collision category 9 and
 * fills hit points. Draw renders the current animation through the screen's shared basic effect
 * with the "Grayscale" technique, then adds the health bar.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Destructible_Petrify : Destructible
    {
        public Destructible_Petrify(PhysicsGameScreen screen, int unique_id_override)
            : base(unique_id_override)
        {
            // Fixed object id 11. The five rock-break sounds are registered at volume 0.2.
            this.unique_object_id = 11;
            this.screen_source = screen;
            this.death_particle = this.screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            this.s_die1 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            this.s_die2 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            this.s_die3 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            this.s_die4 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            this.s_die5 = this.screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            this.s_die_volume = .2f;

            this.base_density = 1.0f;
        }

        public override void FinalizeSetup()
        {
            // The body is static, so contacts cannot push it.
            this.body.IsStatic = true;

            this.body.OnCollision += new OnCollisionEventHandler(CollisionEvent);

            // Spell_SandSpray_Bullet.CollisionEvent skips bodies in Cat9, so sand spray passes
            // through this object.
            this.body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat9;

            this.body.UserData = this;

            // Hit points start full at base_hp before base.FinalizeSetup runs.
            this.max_hp = this.base_hp;
            this.current_hp = this.base_hp;
            this.utm.SetStandardAnimation(0);
            base.FinalizeSetup();
        }

        public override void Draw(RunersTime time)
        {
            // Nothing is drawn once the body is gone.
            if (this.body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, //0
                                                                BlendState.AlphaBlend, //1
                                                                null, //2
                                                                null, //3
                                                                null, //4
                                                                screen_source.ScreenManager._basicEffect, //5
                                                                Resolution.getTransformationMatrix(screen_source.Camera.View)); //6
                // Selects the grayscale technique on the shared effect passed to Begin. The
                // technique is not reset afterwards.
                screen_source.ScreenManager._basicEffect.CurrentTechnique = screen_source.ScreenManager._basicEffect.Techniques["Grayscale"];
                this.utm.Draw(screen_source.ScreenManager.SpriteBatch, this.MyPositionInPixels, null, Color.White, utm.GetCurrentAnimation().use_body_rotation ? this.body.Rotation : 0f, SpriteEffects.None, 0f, 1f);
                screen_source.ScreenManager.SpriteBatch.End();

                // The health bar is drawn after End, outside the grayscale batch.
                DrawHealthbar();
            }
        }
    }
}
