/*
 * Defines a bone trap bullet. The constructor places its body at a given point, attaches an on-hit
 * buff, plays the spell's fire sound and bursts its trail particle once. Update then repeats a
 * second particle every 0.4 interval until the bullet is marked for removal, and Draw renders the
 * owning spell's sprite over the body each frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells {
    class Spell_Bonetrops_Bullet : Bullet {
        TimeSpan last_particle_time = TimeSpan.Zero;

        public Spell_Bonetrops_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data) : base(305, unique_id_override, source, cast_data) {
            this.applies_on_hit.Add(new Objects.Buffs.Spell_Bonetrops_Bullet_Buff(this));
            this.CreateStandardBody(Category.Cat3);
            this.body.Position = position;
            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
            this.screen_source.TriggerPEMParticle(this.spell_source.particle_trail, this.MyPositionInPixels);
            // The base trail is turned off; this bullet triggers its own particles in the
            // constructor and in Update.
            this.use_particle_trail = false;
        }

        public override void Update(RunersTime time) {
            base.Update(time);
            if (this.remove_me != true && uber_Misc.has_time_expired(0.4f, this.last_particle_time, time)) {
                this.last_particle_time = time.gameTime;
                this.screen_source.TriggerPEMParticle(this.spell_source.particle_trail2, this.MyPositionInPixels);
            }
        }

        public override void Draw(RunersTime time) {
            base.Draw(time);
            if(this.body != null) {
                // Each draw opens and closes its own sprite batch with the camera view matrix, so
                // the sprite is placed in world space.
                this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(this.screen_source.Camera.View));
				// spell_source is cast to Spell_Bonetrops to read its sprite, so this bullet has
				// to come from that spell; it is drawn at 1.5 scale with the body's rotation.
				this.screen_source.ScreenManager.SpriteBatch.Draw(((Spell_Bonetrops)this.spell_source).sprite.Texture, this.MyPositionInPixels, null, Color.White, this.body.Rotation, ((Spell_Bonetrops)this.spell_source).sprite.Origin, 1.5f, SpriteEffects.None, 0f);
                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
