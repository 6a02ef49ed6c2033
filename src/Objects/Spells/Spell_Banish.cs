using System.Linq;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// "Banishes" the target, delaying all effects on it by a certain amount of time, removing them from combat for the duration, after which they re-emerge.
    /// </summary>
    class Spell_Banish : Spell
    {
        #region Constructor
        public Spell_Banish(Updatable owner, bool setup, int unique_id_override)
            :base(77,owner, setup, unique_id_override)
        { }
        #endregion
        #region Functions
        /// <summary>
        /// Sets up the basic components of this spell.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/banish");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/droplet_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/droplet_explode");            

            // Guarded so that calling Setup again does not add a second banish buff.
            if (BuffsNotSetup())
            { applies_on_enemy.Add(new Spell_Banish_Buff(this)); }
        }

        /// <summary>
        /// Called when the user wishes to cast the spell.
        /// Applies this spell's buffs to the targeted opponent.
        /// </summary>
        /// <returns>Cast time of the spell.</returns>
        public override float Shoot()
        {
            // Checks readiness before targeting, so a spell that is not ready never runs the
            // search or a fizzle roll.
            if (!ready)
                return 0;

            Vector2 mouse_pos = GetMousePositionMeters();
            // Looks for the nearest hostile within 3 meters of the mouse: enemies target players,
            // and everyone else targets enemies.
            Updatable o = screen_source.current_room.TargetUpdatable(mouse_pos, 3f, null,false,(owner.updatable_type == UpdatableType.Enemy ? UpdatableType.Player : UpdatableType.Enemy));
            // When there is no target or the cast fizzles, nothing is spent: no timings are set
            // and no cooldown is applied.
            if(o == null || SpellCastFizzles())
            {
                return 0f;
            }
            
            // Shot timings are set only after a successful target and fizzle check.
            SetSpellShotTimings();            

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            UberLibrary.uber_Misc.ApplyBuffs(o, this, Enums.BuffSourceList.AppliesOnHit);
            
            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// Computes the current cooldown (base + owner cooldown).
        /// </summary>
        /// <returns></returns>
        public override float GetCurrentCooldown()
        {
            // Component 1 scaled by the owner's cooldown multiplier, or by 1 when there is no
            // owner; for example, 4 × 0.75 = 3.
            return GetComponent(this, 1) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }
        #endregion
    }
}
