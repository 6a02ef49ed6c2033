/*
 * Defines a spinning boss bullet that sheds shard bullets as it flies. Each Update starts the
 * lifetime clock on its first call, handles buffs and ends the bullet once its duration runs out.
 * It then advances the drawn rotation and, at intervals of 0.05, spawns three shard bullets at its
 * position in random directions, adding them to the owning spell's bullet list. Draw renders the
 * spell's texture centered and rotated in its own sprite batch pass.
 */
using System;
using Runers.Utilities;
using Runers.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_CosmicStar_Bullet : Bullet
    {
        /// <summary>
        /// Shard timer: the interval and the time of the last burst, both starting at zero.
        /// </summary>
        float next_shard_break;
        System.TimeSpan last_shard_break = System.TimeSpan.Zero;

        /// <summary>
        /// Used for drawing only. It starts at a random angle between 0 and 2π and grows by
        /// rotation_gain each Update; the physics body is not turned.
        /// </summary>
        float rotation;
        float rotation_gain;

        public Spell_DarkBoss2_CosmicStar_Bullet(Spell spell_source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(363, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);

            apply_force_when_finalized = true;

            rotation = Globals.RandomFloat(MathHelper.TwoPi);
            rotation_gain = 0.6f;

            LoadLight(screen_source, screen_source.mLightTexture, 22f, Color.GhostWhite, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        public override float GetCurrentBulletDuration()
        {
            // The lifetime is component 1 of the spell times the spell's own bullet duration.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }

        public override void Update(RunersTime time)
        {
            if (fire_time == System.TimeSpan.Zero)
            { fire_time = time.gameTime; }

            if (remove_me) { return; }
            HandleBuffs(time);

            if (uber_Misc.has_time_expired(duration, fire_time, time))
            {
                Die(true);
                return;
            }

            rotation += rotation_gain;

            // At most one burst happens per Update, so frames longer than 0.05 produce fewer
            // shards than the interval implies. Each shard is finalized before it joins
            // spell_source.bullets.
            if((!remove_me&&body!=null) && uber_Misc.has_time_expired(next_shard_break, last_shard_break, time))
            {
                next_shard_break = 0.05f;
                last_shard_break = time.gameTime;

                for (int i = 0; i < 3; i++)
                {
                    Spell_DarkBoss2_CosmicStar_ShardBullet b = new Spell_DarkBoss2_CosmicStar_ShardBullet(spell_source, Globals.RandomFloat(MathHelper.TwoPi), body.Position, -1, spell_cast_data);
                    b.FinalizeSetup();
                    spell_source.bullets.Add(b);
                }
            }
        }

        public override void Draw(Utilities.RunersTime time)
        {
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1,
                    MyPositionInPixels, null, Color.White, rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2),
                    1, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }

        }


    }
}
