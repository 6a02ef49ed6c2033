/*
 * Implements one caltrop: a bullet placed at a given point, listed for ground drawing, that
 * applies a caltrops buff on hit. It plays the placement sound, carries a small light and emits a
 * particle every 0.4 seconds. DrawGround renders the sprite held by the owning Spell_Caltrops.
 */
using System;

using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Caltrops_Bullet : Bullet
    {
        TimeSpan last_particle_time = TimeSpan.Zero;

        public Spell_Caltrops_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(132, unique_id_override, source, cast_data)
        {
            if (screen_source.ground_draw != null)
            {
                // Without ground_draw the caltrop is still built; only the error is logged and it
                // is not added to ground drawing.
                screen_source.ground_draw.Add(this);
            }
            else
            {
                Globals.ERROR("Ground Draw is not initialized (caltrops bullet)");
            }

            applies_on_hit.Add(new Spell_Caltrops_Bullet_Buff(this));

            //body
            CreateStandardBody(Category.Cat3);
            body.Position = position;

            //sfx
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            //Light
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.FloralWhite, 1.0f, 1.0f,
                Krypton.Lights.ShadowType.Illuminated, true, true);

            // The standard trail is off, and Update emits its own periodic particle instead.
            use_particle_trail = false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Particles stop once the bullet is flagged for removal; until then there is at most
            // one per 0.4 seconds.
            if (!remove_me && uber_Misc.has_time_expired(0.4f, last_particle_time, time))
            {
                last_particle_time = time.gameTime;
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
            }
        }

        public override void DrawGround(RunersTime time)
        {
            base.Draw(time);

            if (body != null)
            {
                // This cast requires the bullet's spell to be a Spell_Caltrops, since that is
                // where the sprite lives.
                Spell_Caltrops caltrops = (Spell_Caltrops)spell_source;

                // Each caltrop opens and closes its own batch in camera space and draws the sprite
                // at 1.5 scale with the body's rotation.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));

                screen_source.ScreenManager.SpriteBatch.Draw(caltrops.sprite.Texture, MyPositionInPixels, null, Color.White,
                    body.Rotation, caltrops.sprite.Origin, 1.5f, SpriteEffects.None, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
