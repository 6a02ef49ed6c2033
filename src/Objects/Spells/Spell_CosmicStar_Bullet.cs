/*
 * Spinning star that sheds shard bullets while it lives. Update starts the clock on its first call
 * and handles buffs itself rather than through base.Update. It then either dies when its duration
 * runs out, or spins and releases three shards in random directions from its current position
 * every 0.05 s. Draw renders the spell's texture1 centred on the body at the current spin angle.
 */
using System;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using misc = UberLibrary.uber_Misc;

namespace Runers.Objects.Spells
{
    class Spell_CosmicStar_Bullet : Bullet
    {
        /// <summary>
        /// Interval until the next shard burst. It starts at 0, so the first check can fire at
        /// once, and is then set to 0.05 s.
        /// </summary>
        float next_shard_break;
        float rotation;
        float rotation_gain;
        TimeSpan last_shard_break = TimeSpan.Zero;

        public Spell_CosmicStar_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(158, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;

            // Random start angle; 0.6 rad is then added on every update, regardless of frame time.
            rotation = Globals.RandomFloat((float)Math.PI * 2);
            rotation_gain = .6f;
        }

        public override float GetCurrentBulletDuration()
        {
            // Component 1 scales the spell's own bullet duration; for example, 0.5 with a 4 s
            // duration gives 2 s.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }

        public override void Update(RunersTime time)
        {
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }

            if (remove_me)
                return;

            HandleBuffs(time);

            if (misc.has_time_expired(duration, fire_time, time))
            {
                Die(true);
            }
            else
            {
                rotation += rotation_gain;

                // The body check matters because the shards spawn at body.Position.
                if (!remove_me && body != null && misc.has_time_expired(next_shard_break, last_shard_break, time))
                {
                    next_shard_break = .05f;
                    last_shard_break = time.gameTime;
                    for (int i = 0; i < 3; i++)
                    {
                        Spell_CosmicStar_ShardBullet bullet = new Spell_CosmicStar_ShardBullet(spell_source, Globals.RandomFloat((float)Math.PI * 2), body.Position, -1, spell_cast_data);
                        bullet.FinalizeSetup();
                        spell_source.bullets.Add(bullet);
                    }
                }
            }
        }

        public override void Draw(RunersTime time)
        {
            if (body != null && !destroy_me && !remove_me)
            {
                // Opens and closes its own sprite batch with the camera transform.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 1, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
