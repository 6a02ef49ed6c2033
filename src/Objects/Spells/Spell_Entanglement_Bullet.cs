/*
 * Drives a bullet of type 135 that carries an Entanglement buff onto whatever it hits. It starts
 * at the given position, emits the spell's second trail particle at most once every 0.4 seconds
 * while alive, and draws the owning Entanglement spell's sprite at scale 1.5.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    //bullet
    class Spell_Entanglement_Bullet : Bullet
    {
        /// <summary>
        /// Game time of the last trail particle, checked against the 0.4 second interval in Update.
        /// </summary>
        TimeSpan last_particle_time = TimeSpan.Zero;
        public Spell_Entanglement_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(135, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_Entanglement_Bullet_Buff(this));
            CreateStandardBody(Category.Cat3);
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        #region update
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The remove_me check stops a bullet that died during base.Update from emitting a
            // particle.
            if (!remove_me && uber_Misc.has_time_expired(0.4f, last_particle_time, time))
            {
                last_particle_time = time.gameTime;
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
            }
        }
        #endregion update

        #region draw
        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The spell source is cast to Spell_Entanglement, so this bullet must come from
                // that spell or the cast throws.
                screen_source.ScreenManager.SpriteBatch.Draw(((Spell_Entanglement)(spell_source)).sprite.Texture, MyPositionInPixels, null,
                        Color.White, body.Rotation, ((Spell_Entanglement)(spell_source)).sprite.Origin, 1.5f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        #endregion draw
    }
}
