/*
 * A spinning scythe bullet that starts with a backward push along its heading and is then pushed
 * forward on every Update, so it recoils before flying out. It carries the Dark Scythe buff for
 * its hits, and Draw spins its sprite independently of the physics body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_DarkScythe_Bullet : Bullet
    {
        FarseerPhysics.SamplesFramework.Sprite sprite;
        float rotation;
        Vector2 targeted_direction;
        float force = -1;
        int rotation_direction = 1;

        public Spell_Shadow_Wraith_DarkScythe_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data):
            base(284, unique_id_override, source, cast_data)
        {
            this.applies_on_hit.Add(new Runers.Objects.Buffs.Spell_Shadow_Wraith_DarkScythe_Buff(this));

            sprite = new FarseerPhysics.SamplesFramework.Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/dark_scythe"));

            this.CreateStandardBody(Category.Cat3);
            this.SetBodyPosition();
            this.screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The heading gets RandomFloat(0.2f) - 0.1 radians added, so casts from the same
            // rotation spread slightly.
            this.SetDirectionRotationStandard(direction_radians + Globals.RandomFloat(0.2f) - 0.1f);

            this.targeted_direction = this.direction;

            // With current_bullet_speed 10 this first force is 40 backwards. Update then adds a
            // forward force of 2.5 (10 * 7.5 / 30) each step, which turns the scythe around.
            this.ApplyForce(- this.direction, this.current_bullet_speed * 4);
            this.force = 7.5f;

            // rotation is only the drawn angle. It starts at a random value and grows by 0.42
            // radians each Update without touching the body's rotation.
            this.rotation = Globals.RandomFloat(MathHelper.TwoPi);
            this.rotation_direction = Globals.RandomInt(2) == 0 ? -1 : 1;

			this.custom_movespeed = true;
        }
        public override void Update(RunersTime time) {
            base.Update(time);

            if (!remove_me)
            {
                rotation += 0.42f;
                if (uber_Misc.has_time_expired(0.5f, fire_time, time))
                {
					//This moves in a straight line thereafter
                    ApplyForce(direction, this.current_bullet_speed * this.force / 30);
                }
                else
                {
					ApplyForce(targeted_direction, this.current_bullet_speed * this.force / 30);
               	}
            }
        }
        public override void Draw(RunersTime time)
        {
            // Nothing is drawn once the body is gone; the sprite uses the camera transform and a
            // fixed scale of 1.5.
            if (this.body != null)
            {
                this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null , null, null, Resolution.getTransformationMatrix(this.screen_source.Camera.View));

                this.screen_source.ScreenManager.SpriteBatch.Draw(
                        this.sprite.Texture,
                        this.MyPositionInPixels,
                        null,
                        Color.White,
                        this.rotation,
                        this.sprite.Origin,
                        1.5f,
                        SpriteEffects.None, 0);

                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
