/*
 * Turns the cooldown of each spell the player shoots into a stored charge. OnShootReaction adds
 * the spell's cooldown to cooldown_counter, and once the total passes 10 it spends 10 to put a
 * Race_Spirit_PhaseBuff on the target, with a particle and a sound. DrawAura reads the same
 * counter to grow a slowly spinning, half-transparent aura around the source. The source must be a
 * Player, because the constructor reads its race's benefit title.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Buffs
{
    class Race_Spirit_Buff : Buff
    {

        /// <summary>
        /// Loaded once per instance in the constructor and drawn centred on the source.
        /// </summary>
        Texture2D aura_texture;

        /// <summary>
        /// Integer handles from the screen's sound and particle registries; -1 until the
        /// constructor registers them.
        /// </summary>
        int trigger_sound = -1;
        int trigger_particle = -1;

        float aura_rotation = 0f;

        /// <summary>
        /// Running total of shot cooldowns, used both as the trigger for the phase buff and as the
        /// input to the aura's scale.
        /// </summary>
        float cooldown_counter = 0;

        public Race_Spirit_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[216];
            source_type = UpdatableType.Player;
            this.source = source;
            // The explicit cast throws InvalidCastException for a non-Player source, and a null
            // source fails on the member access.
            source_string = "Player's " + ((Player)source).player_race.benefit_title;

            var s = source.screen_source;

            trigger_sound = s.RegisterSEMSoundEffect("sfx/spells/race_spirit_trigger");
            trigger_particle = s.RegisterPEMParticle("particles/xml/race_spirit_trigger");

            aura_texture = s.ScreenManager.Content.Load<Texture2D>("Auras/aura_spirit");
        }

        public override Buff Clone()
        {
            // The new instance registers its own handles in its constructor, and they are then
            // overwritten with this instance's handles.
            Race_Spirit_Buff b = new Race_Spirit_Buff(source);
            b.trigger_sound = trigger_sound;
            b.trigger_particle = trigger_particle;
            Copy(b);
            return b;
        }

        public static void OnShootReaction(Buff b, Updatable target, ref Updatable source)
        {
            Race_Spirit_Buff race_b = b as Race_Spirit_Buff;
            // The source is cast to Spell, so this reaction must only be hooked to shots whose
            // source is a Spell.
            race_b.cooldown_counter += ((Spell)source).current_cooldown;

            // The comparison is strict, so exactly 10 does not fire. Subtracting keeps the
            // overflow: 8.5 plus a cooldown of 3 gives 11.5, which fires and leaves 1.5.
            if (race_b.cooldown_counter > 10)
            {
                race_b.cooldown_counter -= 10;

                Race_Spirit_PhaseBuff spirit_phase = new Race_Spirit_PhaseBuff(b.source);

                UberLibrary.uber_Misc.ApplyBuffSimple(target, spirit_phase);

                target.screen_source.TriggerPEMParticle(race_b.trigger_particle, target.MyPositionInPixels);

                target.screen_source.PlaySEMSoundEffect(target.body.Position, race_b.trigger_sound, 0.03f, 1);

                // counter is the base Buff field; cooldown_counter keeps its remainder.
                race_b.counter = 0;
            }
        }

        public override void DrawAura(SpriteBatch batch)
        {
            if (source != null && source.body != null)
            {
                // The angle advances once per draw call, so the spin rate depends on how often the
                // aura is drawn.
                aura_rotation += 0.005f;

                // A counter of 0 draws at 0.4, 5 at 0.625 and 10 at 0.85. MathHelper.Lerp does not
                // clamp, so a counter still above 10 draws larger than 0.85.
                float scale = MathHelper.Lerp(0.4f, 0.85f, cooldown_counter / 10f);

                // Using the texture's centre as the origin makes it spin in place over the source.
                // ApplyAlpha sets alpha 128 of 255.
                batch.Draw(
                    aura_texture,
                    source.MyPositionInPixels,
                    null, uber_Misc.ApplyAlpha(Color.White, 128),
                    aura_rotation,
                    new Vector2(aura_texture.Width / 2f, aura_texture.Height / 2f),
                    scale,
                    SpriteEffects.None,
                    0f);
            }
        }
    }
}
