/*
 * Gives the player a race buff whose damage output depends on how far away the enemy returned by
 * the room's TargetUpdatable within range 100 is, and draws a rotating tinted aura that shows that
 * value. StepCB recomputes damage_output on each call and switches buff_data's type between Buff
 * and Debuff. DrawAura reads the same damage_output to choose the aura color. The constructor
 * loads the aura texture that DrawAura needs.
 */
namespace Runers.Objects.Buffs
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Runers.Objects;
    using Runers.Utilities;
    using static Runers.Utilities.Enums;

    internal class Race_Dwarf_Buff : Buff
    {
        /// <summary>
        /// Grows by 0.005 radians on each DrawAura call, so the spin speed follows the draw rate.
        /// </summary>
        private float aura_rotation;
        private Texture2D aura_texture;

        public Race_Dwarf_Buff(Updatable source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[0xdb];
            base.source_type = UpdatableType.Player;
            base.source = source;
            // The cast throws if source is not a Player.
            base.source_string = "Player's " + ((Player) source).player_race.benefit_title;
            this.aura_texture = source.screen_source.ScreenManager.Content.Load<Texture2D>("Auras/aura_dwarf");
        }

        public override void DrawAura(SpriteBatch batch)
        {
            // Nothing is drawn and the rotation does not advance while the source or its body is
            // missing.
            if ((this.source != null) && (this.source.body != null))
            {
                this.aura_rotation += 0.005f;
                Color white = Color.White;
                if (base.damage_output > 1f)
                {
                    // Above 1 the aura turns green, for example damage_output 1.2 gives green
                    // lerp(0.2, 1, 0.5) = 0.6; at exactly 1 neither branch runs and the aura stays
                    // white.
                    white = new Color(0.2f, MathHelper.Lerp(0.2f, 1f, (base.damage_output - 1f) / 0.4f), 0.2f);
                }
                if (base.damage_output < 1f)
                {
                    // Below 1 the aura turns red, for example damage_output 0.65 gives red lerp(1,
                    // 0.2, 0.5) = 0.6.
                    white = new Color(MathHelper.Lerp(1f, 0.2f, (base.damage_output - 0.3f) / 0.7f), 0.2f, 0.2f);
                }
                // Drawn at the source's pixel position with alpha value 0x80, rotated about the
                // texture center and scaled by 0.8.
                batch.Draw(this.aura_texture, this.source.MyPositionInPixels, null, UberLibrary.uber_Misc.ApplyAlpha(white, 0x80), this.aura_rotation, new Vector2(this.aura_texture.Width / 2f, this.aura_texture.Height / 2f), 0.8f, SpriteEffects.None, 0f);
            }
        }

        public static void StepCB(Buff b)
        {
            Player afflicted_updatable = (Player) b.afflicted_updatable;
            Updatable updatable = afflicted_updatable.screen_source.current_room.TargetUpdatable(afflicted_updatable.body.Position, 100f, null, false, new UpdatableType[] { UpdatableType.Enemy });
            if (updatable != null)
            {
                float num = Vector2.Distance(afflicted_updatable.body.Position, updatable.body.Position);
                // A distance of 1 or less gives 1.4 and a distance of 26 or more gives 0.3; for
                // example a distance of 13.5 gives factor 0.5, so 0.85.
                b.damage_output = MathHelper.Lerp(1.4f, 0.3f, MathHelper.Clamp((float) ((num - 1f) / 25f), (float) 0f, (float) 1f));
                b.buff_data.update_descriptions(b);
                // A value of exactly 1 counts as a Buff.
                if (b.damage_output >= 1f)
                {
                    b.buff_data.buffType = BuffType.Buff;
                }
                else
                {
                    b.buff_data.buffType = BuffType.Debuff;
                }
            }
            else
            {
                // With no enemy in range the output resets to neutral 1, and buffType keeps
                // whatever value it had before.
                b.damage_output = 1f;
                b.buff_data.update_descriptions(b);
            }
        }
    }
}
