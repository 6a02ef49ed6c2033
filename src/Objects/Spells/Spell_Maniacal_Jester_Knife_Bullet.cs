/*
 * Knife bullet for bullet entry 246. It flies for a random time and, when it dies, leaves a knife
 * pickup where it stopped. The constructor loads the sprite, sets up the body and direction, plays
 * the fire sound and picks the lifetime. Die runs only once because of the remove_me guard, and
 * Draw renders the sprite only while a body exists.
 */
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells {
    class Spell_Maniacal_Jester_Knife_Bullet : Bullet {

        Sprite sprite;
        float pickup_duration;
        public Spell_Maniacal_Jester_Knife_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(246, unique_id_override, source, cast_data) {

            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("enemies/mindboss2/jester_psychicknife"));

            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // Passed to the pickup created in Die as its lifetime.
            pickup_duration = 10f;
            // Random lifetime. For example, a roll of 2 gives 2.5 seconds.
            duration = .5f + Utilities.Globals.RandomFloat(4f);
        }

        public override void Die(bool expired) {
            // Without this early return, a second Die call would spawn a second pickup.
            if (remove_me)
                return;
            if (body != null) {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);

                // The sound and the pickup below read body.Position, so they share the null check
                // used for the particle above.
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_pitch, spell_source.s_explode_cooldown);

                Pickup_Maniacal_Jester_Knife pickup = new Pickup_Maniacal_Jester_Knife(spell_source, pickup_duration, -1);
                // The pickup takes the knife's final position and rotation.
                pickup.CreatePhysicalObject(body.Position, body.Rotation);
                screen_source.objects.Add(pickup);
            }

            // The bullet is marked for removal and its body cleaned even when there was no body to
            // leave a pickup.
            remove_me = true;
            CleanBody();
        }

        public override void Draw(Utilities.RunersTime time) {
            if (body != null) { 
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Microsoft.Xna.Framework.Color.White, body.Rotation, sprite.Origin, 1.5f, Microsoft.Xna.Framework.Graphics.SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
