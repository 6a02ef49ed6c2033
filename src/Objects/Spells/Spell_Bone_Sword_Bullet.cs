/*
 * Makes a spinning blade attached to its caster. The physics body is a long rectangle offset from
 * its origin; it is snapped to the owner's position and turned a fixed step on every update, so it
 * sweeps around the owner. The sprite is drawn separately at the owner's pixel position using the
 * body's rotation, and the blade's lifetime scales with visual_scale.
 */
using System;


using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton.Lights;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Bone_Sword_Bullet : Bullet
    {
        public Spell_Bone_Sword_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(302, unique_id_override, source, cast_data)
        {
            body = BodyFactory.CreateBody(screen_source.World);
            // The 2.8 by 0.6 box is shifted half its length along local x, so one end sits at the
            // body origin and the blade reaches out 2.8 times visual_scale.
            FixtureFactory.AttachRectangle(2.8f*visual_scale, 0.6f*visual_scale, 1f, new Vector2(1.4f * visual_scale, 0f), body);
            body.IsStatic = false;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;

            direction = uber_Misc.GetDirectionVectorFromRadians(direction_radians);
            // The minus half-pi here is undone in Draw, which adds 1.5707964, so the sprite and
            // the box stay aligned.
            body.Rotation = direction_radians - (float)Math.PI / 2;

            SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            immune_to_forces = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventSoundOnHitNoWalls(a, b, c);
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            if(spell_source.owner != null)
            {
                if (body != null)
                {
                    screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                    // Using the texture's bottom centre as the origin makes the sprite extend out
                    // from the owner's position, like the body's box.
                    screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, spell_source.owner.MyPositionInPixels, null, Color.White, this.body.Rotation + 1.5707964f, new Vector2((float)(spell_source.texture1.Width / 2), (float)spell_source.texture1.Height), this.visual_scale, SpriteEffects.None, 0.0f);
                    screen_source.ScreenManager.SpriteBatch.End();
                }
            }
        }

        public override void Update(RunersTime time)
        {
            // The lifetime clock starts on the first update, not at construction.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }
            if (remove_me)
            {
                return;
            }
            // The lifetime is 0.3 seconds per unit of visual_scale; at scale 2 the blade lasts 0.6
            // s.
            if (uber_Misc.has_time_expired((this.visual_scale * 0.3f), fire_time, time))
            {
                Die(true);
                return;
            }
            if (body != null)
            {
                // Dividing by visual_scale makes larger blades turn less per update: at scale 2,
                // each step is about 0.09 radians.
                body.Rotation += 0.1805513f / this.visual_scale;
                if (spell_source.owner != null)
                {
                    if (spell_source.owner.body != null)
                    {
                        // Keeps the blade pinned to the owner while the owner has a body;
                        // otherwise it stays where it last was.
                        body.Position = spell_source.owner.body.Position;
                    }
                }
            }
            HandleBuffs(time);
            HandleRoomBounds();
        }
    }
}
