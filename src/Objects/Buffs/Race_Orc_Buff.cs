/*
 * Raises a player's damage output as they lose health and draws an aura that grows with the bonus.
 * StepCB recomputes damage_output from the missing health and refreshes the buff descriptions, and
 * DrawAura reads that value back.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using UberLibrary;
using misc = UberLibrary.uber_Misc;

namespace Runers.Objects.Buffs
{
    class Race_Orc_Buff : Buff
    {
        Texture2D aura_texture;
        float aura_rotation = 0;

        public Race_Orc_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RaceOrcBuff];
            source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = "Player's " + (source as Player).player_race.benefit_title;
            aura_texture = source.screen_source.ScreenManager.Content.Load<Texture2D>("Auras/aura_orc");
        }

        public static void StepCB(Buff b)
        {
            // The afflicted updatable must be a Player. Missing hp is divided by 100 and mapped
            // onto 1 to 1.5, so max 100 and current 40 give 0.6 and a damage_output of 1.3.
            Player player = (b.afflicted_updatable as Player);
            float percent = Math.Abs((player.max_hp - player.current_hp) / 100f);
            b.damage_output = MathHelper.Lerp(1, 1.5f, percent);
            b.buff_data.update_descriptions(b);
        }

        public override void DrawAura(SpriteBatch batch)
        {
            if (source != null && source.body != null)
            {
                if (damage_output > 1)
                {
                    aura_rotation += .005f;

                    // A bonus of 1.3 gives 0.3 / 0.5 = 0.6, so the scale is 0.8. No aura is drawn
                    // while damage_output is 1 or less.
                    float size = MathHelper.Lerp(.5f, 1, (damage_output - 1) / 0.5f); // Magic numbers up the wazoo
                    batch.Draw(aura_texture, source.MyPositionInPixels, null, misc.ApplyAlpha(Color.White, 128), aura_rotation, new Vector2(aura_texture.Width / 2f, aura_texture.Height / 2f), size, SpriteEffects.None, 0);
                }
            }
        }
    }
}
