/*
 * Applies the MindSap debuff directly to a target near the mouse instead of firing a projectile.
 * Setup registers effects and adds the debuff once. Shoot picks a target of the opposite side to
 * the owner and applies the on-hit buffs, then plays the hit particle and sound on the victim. The
 * cooldown comes from component 1 scaled by the owner's cooldown factor.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_MindSap : Spell
    {
        public Spell_MindSap(Updatable owner, bool setup, int unique_id_override) : base(168, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mind_sap_hit");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mind_sap_debuff");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mind_sap_hit");
            // BuffsNotSetup guards the add so that repeated Setup calls do not stack duplicate
            // buffs.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Buffs.Spell_MindSap_Buff(this));
            }
            if (applies_on_enemy.Count > 0)
            {
                // The first enemy buff gets the trail particle as its visual on every Setup.
                applies_on_enemy[0].SetParticle(particle_trail);
            }
        }

        public override float Shoot()
        {
            // Checks ready directly instead of CheckReadyAndApplybuffs. Timings are set only after
            // a target is found and the cast does not fizzle.
            if (!this.ready)
                return 0;

            Vector2 worldPosition = GetMousePositionMeters();
            // Search radius is 3 around the mouse point. An Enemy owner targets Players; any other
            // owner targets Enemies.
            Updatable victim = screen_source.current_room.TargetUpdatable(worldPosition, 3, null, false, (owner.updatable_type == UpdatableType.Enemy) ? UpdatableType.Player : UpdatableType.Enemy);

            // With no target or a fizzled cast, it returns 0 and leaves the spell ready.
            if (victim == null || SpellCastFizzles())
                return 0;

            SetSpellShotTimings();

            UberLibrary.uber_Misc.ApplyBuffs(victim, this, Enums.BuffSourceList.AppliesOnHit);

            screen_source.TriggerPEMParticle(particle_explosion, victim.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(victim.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Example: component 1 of 4 and an owner factor of 0.8 give 3.2. With no owner the
            // factor is 1.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
