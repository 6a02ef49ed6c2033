/*
 * Player-sourced buff that raises its bullet size and bullet speed multipliers over time, resets
 * both to 1 when Reaction runs, and draws a slowly turning aura with alpha 128 whose scale tracks
 * bullet_size. StepCB adds 0.125 per second of step time to each multiplier while it is below 1.5,
 * stores the size gain in counter, and refreshes the buff's descriptions.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Race_Demon_Buff : Buff
    {
        private Texture2D aura_texture;
        private float aura_rotation = 0f;

        public Race_Demon_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[227];
            source_type = UpdatableType.Player;
            this.source = source;
            // The source must be a Player: the as-cast gives null for anything else, and reading
            // player_race then throws.
            source_string = "Player's " + (source as Player).player_race.benefit_title;

            aura_texture = source.screen_source.ScreenManager.Content.Load<Texture2D>("Auras/aura_demon");
        }

        public static void StepCB(Buff b)
        {
            if (b.bullet_size < 1.5f)
                b.bullet_size += (float)(b.afflicted_updatable.screen_source.time.stepTime.TotalSeconds) * 0.125f;

            if (b.bullet_speed < 1.5f)
                b.bullet_speed += (float)(b.afflicted_updatable.screen_source.time.stepTime.TotalSeconds) * 0.125f;

            // A size of 1.25 gives Distance(1, 1.25) × 100 = 25.
            b.counter = (int)(MathHelper.Distance(1, b.bullet_size) * 100);

            b.buff_data.update_descriptions(b);
        }

        public static void Reaction(Buff b, Updatable target, ref Updatable source)
        {
            b.bullet_size = 1;
            b.bullet_speed = 1;
        }

        public override void DrawAura(SpriteBatch batch)
        {
            if (source != null && source.body != null)
            {
                aura_rotation += 0.005f;

                // Maps bullet_size 1 to 1.5 onto a scale of 0.2 to 0.8; a size of 1.25 gives
                // factor 0.5 and scale 0.5.
                float size_lerped = MathHelper.Lerp(0.2f, 0.8f, (bullet_size - 1) / 0.5f);

                batch.Draw(
                        aura_texture,
                        source.MyPositionInPixels,
                        null,
                        UberLibrary.uber_Misc.ApplyAlpha(  Color.White,128), aura_rotation,
                        new Vector2(aura_texture.Width / 2f, aura_texture.Height / 2f),
                        size_lerped, SpriteEffects.None, 0f);

            }
        }
    }
}
