/*
 * Defines a spell that, when cast, cuts the remaining cooldown of each of the owner's other spells
 * in slots 1 to 4 by component 0. For under one whole second after firing, it also draws a
 * lightbulb sprite and a particle above the owner. Its own cooldown is component 1 scaled by the
 * owner's cooldown factor. Setup must run before Draw, because Setup loads the sprite and
 * registers the particle.
 */
namespace Runers.Objects.Spells
{
    using FarseerPhysics.Dynamics;
    using FarseerPhysics.SamplesFramework;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Runers.Objects;
    using Runers.Objects.Buffs;
    using Runers.Utilities;

    internal class Spell_Clarity : Spell
    {
        private int particleBuff;
        private Sprite sprite;

        public Spell_Clarity(Updatable owner, bool setup, int unique_id_override) : base(0x69, owner, setup, unique_id_override)
        {
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // Shows only while the spell is not ready and the whole-seconds part of the time since
            // fire_time is below 1.
            if (!this.ready && ((time.gameTime - this.fire_time).Seconds < 1))
            {
                // Positions are in physics units: the sprite sits 1 unit and the particle 1.2
                // units along Y from the body, and both are converted to display units.
                Vector2 position = new Vector2(this.owner.body.Position.X, this.owner.body.Position.Y - 1f);
                Vector2 vector2 = new Vector2(this.owner.body.Position.X, (float) (this.owner.body.Position.Y - 1.2));
                base.screen_source.TriggerPEMParticle(this.particleBuff, ConvertUnits.ToDisplayUnits(vector2));
                // A separate batch with the camera transform draws the sprite in world space.
                base.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, Resolution.getTransformationMatrix(base.screen_source.Camera.View));
                base.screen_source.ScreenManager.SpriteBatch.Draw(this.sprite.Texture, ConvertUnits.ToDisplayUnits(position), null, Color.White, this.owner.body.Rotation, this.sprite.Origin, 1.5f, SpriteEffects.None, 0f);
                base.screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override float GetCurrentCooldown()
        {
            // For example, component 1 = 10 with an owner factor of 0.8 gives 8; with no owner the
            // result is 10.
            return ((float) (base.GetComponent(this, 1) * ((base.owner == null) ? 1f : base.owner.GetCurrentCooldown())));
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = base.screen_source.RegisterSEMSoundEffect("sfx/spells/clarity_shoot");
            this.s_fire_volume = 0.1f;
            this.particleBuff = base.screen_source.RegisterPEMParticle("particles/xml/clarity_shoot");
            this.sprite = new Sprite(base.screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/clarity_lightbulb"));
        }

        public override float Shoot()
        {
            if (!base.CheckReadyAndApplybuffs(true))
            {
                return 0f;
            }
            // Slot 0 is never touched, and the check on the instance id keeps this spell from
            // reducing its own cooldown.
            for (int i = 1; i < 5; i++)
            {
                if ((base.owner.spells[i] != null) && (base.owner.spells[i].unique_instance_id != base.unique_instance_id))
                {
                    // The reduction clamps at zero: with a reduction of 5, a cooldown of 3 becomes
                    // 0 and a cooldown of 8 becomes 3.
                    if (base.owner.spells[i].current_cooldown <= base.GetComponent(this, 0))
                    {
                        base.owner.spells[i].current_cooldown = 0f;
                    }
                    else
                    {
                        base.owner.spells[i].current_cooldown -= base.GetComponent(this, 0);
                    }
                }
            }
            // The sound plays only after the ready check has passed.
            base.screen_source.PlaySEMSoundEffect(base.owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);
            return base.GetCurrentGlobalCooldown();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
        }
    }
}
