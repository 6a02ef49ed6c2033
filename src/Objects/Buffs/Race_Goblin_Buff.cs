/*
 * Gives a player a passive aura that charges while enemies are close and then slows them. The
 * constructor needs a Player source and caches the buff data, the aura texture and the sound and
 * particle handles. StepCB adds 0.7 to slow_counter for each Enemy within distance 3; once the
 * counter passes 120 it gives each Enemy within distance 4 a new Race_Goblin_SlowBuff, plays the
 * effects and takes 120 off. DrawAura sizes the rotating aura from that same counter.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.Utilities;

using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Race_Goblin_Buff : Buff
    {

        int s_trigger = -1;
        int particle_trigger = -1;
        Texture2D aura_texture;
        float aura_rotation = 0.0f;
        float slow_counter = 0.0f;

        public Race_Goblin_Buff(Updatable source)
        {

            buff_data = MasterSpellObject.master_buff_list[217];
            source_type = UpdatableType.Player;
            this.source = source;
			
			// The as-cast gives null for a non-Player source, so any other source throws here.
			this.source_string = "Player's " + (source as Player).player_race.benefit_title;
            aura_texture = source.screen_source.ScreenManager.Content.Load<Texture2D>("Auras/aura_goblin");

            s_trigger = source.screen_source.RegisterSEMSoundEffect("sfx/player/race_goblin_trigger");

            particle_trigger = source.screen_source.RegisterPEMParticle("particles/non_spell_xml/race_goblin_trigger");
        }

        public static void StepCB(Buff b)
        {
            Player p = b.afflicted_updatable as Player;

            Race_Goblin_Buff b_c = b as Race_Goblin_Buff;

            List<Updatable> enemies = p.screen_source.current_room.
                GetAllObjects(UpdatableType.Enemy);

            for (int i = 0; i < enemies.Count; i++)
            {
                if (enemies[i] is Enemy)
                {
                    float distance = Vector2.Distance(p.body.Position, enemies[i].body.Position);
                    if (distance < 3)
                    {
                        // One enemy in range reaches the threshold on the 172nd call (172 × 0.7 =
                        // 120.4); two enemies take 86 calls.
                        b_c.slow_counter += 0.7f;
                    }
                }
            }

            if (b_c.slow_counter > 120)
            {
                for (int i = 0; i < enemies.Count; i++)
                {
                    if (enemies[i] is Enemy)
                    {
                        float distance = Vector2.Distance(p.body.Position, enemies[i].body.Position);
                        // Radius 4 is wider than the charging radius 3, so enemies between the two
                        // distances are slowed without having added charge.
                        if (distance < 4)
                        {
                            Race_Goblin_SlowBuff new_buff = new Race_Goblin_SlowBuff(b_c.source);

                            UberLibrary.uber_Misc.ApplyBuffSimple(enemies[i], new_buff);
                        }
                    }
                }

                b_c.source.screen_source.PlaySEMSoundEffect(b_c.source.body.Position, b_c.s_trigger, 0.1f, 0);
                b_c.source.screen_source.TriggerPEMParticle(b_c.particle_trigger, b_c.source.MyPositionInPixels);

                // Subtracting keeps the overshoot (120.4 leaves 0.4), and only one trigger happens
                // per call.
                b_c.slow_counter -= 120;
            }
        }

        public override void DrawAura(SpriteBatch batch)
        {
            if (this.source != null && this.source.body != null)
            {

                aura_rotation += 0.005f;

                // Lerp is unclamped: counter 0 gives scale 0.3, 60 gives 0.8, and 120 gives 1.3.
                float scale = MathHelper.Lerp(0.3f, 0.8f, slow_counter / 60);

                // Centring the origin makes the 0.005-per-draw rotation spin the aura in place
                // around the player.
                batch.Draw(aura_texture, //My texture
                                source.MyPositionInPixels, //My position
                                null,
                                UberLibrary.uber_Misc.ApplyAlpha(Color.White, 100), //My color
                                aura_rotation, //My rotation
                                new Vector2(aura_texture.Width / 2f, aura_texture.Height / 2f), //My position. Offset by 1/2 of the texture's width and height
                                scale, //My scale
                                SpriteEffects.None, //My sprite effects
                                0.0f);           //Layer Depth (layer depth)

            }
        }

    }
}
