/*
 * Builds up critical chance and critical damage for the player on every non-critical hit and
 * throws the stack away on a critical one, while a spinning half-transparent aura grows with the
 * stored critical damage. ApplyBuffChange changes the numbers and refreshes the buff text;
 * DrawAura only reads crit_damage_output, so the aura shows only between a non-critical hit and
 * the next critical one.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Krypton.Lights;

namespace Runers.Objects.Buffs
{
    class Race_Serpentfolk_Buff : Buff
    {
        Texture2D aura_texture;
        float aura_rotation = 0;

        #region Creation

        public Race_Serpentfolk_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[220];
            this.source_type = UpdatableType.Player;
            this.source = source;
            // The cast assumes source is a Player; any other Updatable makes this line throw.
            this.source_string = "Player's " + (source as Player).player_race.benefit_title;
            
            this.aura_texture = source.screen_source.ScreenManager.Content.Load<Texture2D>("Auras/aura_serpentfolk");
        }

        public void ApplyBuffChange(bool is_crit)
        {
            if (is_crit == false)
            {
                // Example from a reset: five non-critical hits give crit_chance +5 and
                // crit_damage_output 1.10; two crits in a row then drop damage_output to 0.8 until
                // the next non-critical hit restores it to 1.
                this.damage_output = 1f;
                this.crit_chance += 1;
                this.crit_damage_output += 0.02f;
            }
            else
            {
                this.crit_chance = 0f;
                this.crit_damage_output = 1f;
                this.damage_output -= 0.1f;
            }

            buff_data.update_descriptions(this);
        }

        #endregion

        #region Draw

        public override void DrawAura(SpriteBatch batch)
        {
            if (source != null && source.body!= null && crit_damage_output > 1)
            {
                aura_rotation += 0.005f;
                // At crit_damage_output 1.10 the scale is 0.5 + 0.1 * 2.3 = 0.73; the origin at
                // the texture centre makes it spin about its middle.
                float scale = 0.5f + ((crit_damage_output - 1) * 2.3f);

                batch.Draw(aura_texture, source.MyPositionInPixels, null, uber_Misc.ApplyAlpha(Color.White, 128), aura_rotation, new Vector2(aura_texture.Width / 2f, aura_texture.Height / 2f), scale, SpriteEffects.None, 0);
            }
        }

        #endregion
    }
}
