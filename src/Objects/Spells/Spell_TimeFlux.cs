/*
 * Implements a targeted spell. Setup registers its hit sound and lists a Spell_TimeFlux_Buff among
 * its enemy-applied buffs. Shoot picks a target around the mouse position and applies the spell's
 * on-hit buffs to it through uber_Misc.ApplyBuffs.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_TimeFlux : Spell
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_TimeFlux(Updatable owner, bool setup, int unique_id_override) : base(235, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/time_flux_hit");
            s_fire_volume = 0.1f;
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Runers.Objects.Buffs.Spell_TimeFlux_Buff(this));
            }
        }
        public override float Shoot()
        {
            if (!ready)
            {
                return 0;
            }
            Vector2 mouse = GetMousePositionMeters();
            // The target type depends on the owner: an Enemy owner aims at Players, and any other
            // owner aims at Enemies. The value 3 is passed as the range argument.
            Updatable target = screen_source.current_room.TargetUpdatable(mouse, 3,
                null, false, new UpdatableType[] { owner.updatable_type == UpdatableType.Enemy ? UpdatableType.Player : UpdatableType.Enemy });
            if (target == null || SpellCastFizzles())
            {
                return 0;
            }
            // Timings are set only once a target exists and the cast has not fizzled, so a miss
            // returns 0 with the timings untouched.
            SetSpellShotTimings();
            UberLibrary.uber_Misc.ApplyBuffs(target, this, Runers.Utilities.Enums.BuffSourceList.AppliesOnHit);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
