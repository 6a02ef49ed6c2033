/*
 * Silences an enemy near the mouse by applying the Speechlessness buff directly, without a
 * projectile. Setup registers effects and adds the buff once. Shoot converts the mouse position to
 * world space and targets an enemy within 3 units. It sets the cooldown timings by hand, then
 * applies the on-hit buffs and plays effects at the victim.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Speechlessness : Spell
    {
        public Spell_Speechlessness(Updatable owner, bool setup, int unique_id_override) : base(227, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/speechlessness_shoot");
            s_fire_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/speechlessness_shoot");
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Buffs.Spell_Speechlessness_Buff(this));
            }
        }

        public override float GetCurrentCooldown()
        {
            // Example: component 1 of 5 with an owner factor of 0.9 gives 4.5. With no owner the
            // factor is 1.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!this.ready)
                return 0;

            Vector2 worldPosition;
            // The raw mouse position is in screen pixels; the camera turns it into world
            // coordinates.
            MouseState mouseState = screen_source.ScreenManager._input.MouseState;
            worldPosition = new Vector2(mouseState.X, mouseState.Y);
            worldPosition = screen_source.Camera.ConvertScreenToWorld(worldPosition);

            Updatable victim = null;

            // Only Enemy updatables are targeted, whatever the owner's type.
            victim = screen_source.current_room.TargetUpdatable(worldPosition, 3, null, false, UpdatableType.Enemy);

            // Returns 0 with the spell still ready when there is no target or the cast fizzles.
            if(victim == null || SpellCastFizzles())
                return 0;

            // These three assignments start the cooldown only after a successful cast.
            this.fire_time = screen_source.time.gameTime;
            this.current_cooldown = this.GetCurrentCooldown();
            this.ready = false;

            UberLibrary.uber_Misc.ApplyBuffs(victim, this, Enums.BuffSourceList.AppliesOnHit);

            screen_source.PlaySEMSoundEffect(victim.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            screen_source.TriggerPEMParticle(particle_explosion, ConvertUnits.ToDisplayUnits(victim.body.Position));

            return GetCurrentGlobalCooldown();
        }
    }
}
