/*
 * A player buff, taken from master buff entry 212 and owned by the player, that slowly lowers its
 * damage_input while no hits land and snaps it back to 1 on a hit. StepCB drains damage_input
 * toward 0.7 and publishes the drop as a percent in counter; OnHitReaction resets it; DrawAura
 * draws a half-transparent aura, spinning 0.005 radians per draw, whose size follows damage_input.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Race_Golem_Buff : Buff
    {
        Texture2D aura_texture;
        float aura_rotation = 0;

        public Race_Golem_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[212];
            source_type = UpdatableType.Player;
            this.source = source;
            // The cast assumes the source is a Player; any other Updatable leaves the cast null
            // and the field access throws.
            source_string = "Player's " + (source as Player).player_race.benefit_title;

            aura_texture = source.screen_source.ScreenManager.Content.Load<Texture2D>("Auras/aura_golem");
        }

        public static void StepCB(Buff b)
        {
            // The test comes before the subtraction, so the last step can end slightly below 0.7.
            // A 0.02 s step removes 0.001.
            if (b.damage_input > 0.7)
                b.damage_input -= (float)b.afflicted_updatable.screen_source.time.stepTime.TotalSeconds * 0.05f;

            // counter is the drop from 1 in whole percent: damage_input 0.75 gives 0.25, so
            // counter 25.
            b.counter = (int)(MathHelper.Distance(1, b.damage_input) * 100);
            b.buff_data.update_descriptions(b);
        }

        public static void OnHitReaction(Buff b, Updatable target, ref Updatable source)
        {
            b.damage_input = 1;
        }

        public override void DrawAura(SpriteBatch batch)
        {
            if (source != null && source.body != null)
            {
                aura_rotation += 0.005f;

                // Maps damage_input 1 to scale 0.2 and 0.7 to 0.8, so the aura grows as
                // damage_input falls. At 0.85 it is halfway, 0.5.
                float scale = MathHelper.Lerp(0.8f, 0.2f, (damage_input - 0.7f)/0.3f);
                batch.Draw(aura_texture, source.MyPositionInPixels, null, uber_Misc.ApplyAlpha(Color.White, 128), aura_rotation, new Vector2(aura_texture.Width / 2f, aura_texture.Height / 2f), scale, SpriteEffects.None, 0);
            }
        }
    }
}
