/*
 * Weaken Soul spell, a targeted cast with no projectile. Setup registers the fire sound and effect
 * particle and adds the Weaken Soul buff once. Shoot converts the mouse position to world space,
 * looks for an enemy within 3 of it and, if one is found and the cast does not fizzle, starts the
 * cooldown. It then applies the on-hit buffs to that enemy and plays the effect there. Shoot
 * returns the global cooldown, or 0 when no cast happens.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Runers.Objects.Buffs;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Weaken_Soul : Spell
    {
        public Spell_Weaken_Soul(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.WeakenSoul, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/weaken_soul_shoot");
            s_fire_volume = .1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/weaken_soul_shoot");

            // Guarded so running Setup again does not add a second buff.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Weaken_Soul_Buff(this));
            }
        }

        public override float Shoot()
        {
            // Checks ready directly instead of calling CheckReadyAndApplybuffs.
            if (!ready) { return 0; }

            MouseState mouse = screen_source.ScreenManager._input.MouseState;
            Vector2 target_position = screen_source.Camera.ConvertScreenToWorld(new Vector2(mouse.X, mouse.Y));

            Updatable target = screen_source.current_room.TargetUpdatable(target_position, 3f, null, false, new UpdatableType[] { UpdatableType.Enemy });
            // SpellCastFizzles runs only when a target was found.
            if (target == null || SpellCastFizzles()) { return 0; }

            // Cooldown state is set only after a target is confirmed, so a cast with no enemy near
            // the cursor costs no cooldown.
            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();
            ready = false;

            uber_Misc.ApplyBuffs(target, this, BuffSourceList.AppliesOnHit);
            // The target's position is in physics units; it is converted to display units for the
            // particle.
            screen_source.TriggerPEMParticle(particle_explosion, ConvertUnits.ToDisplayUnits(target.body.Position));
            screen_source.PlaySEMSoundEffect(target.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
