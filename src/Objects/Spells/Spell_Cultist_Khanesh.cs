/*
 * Defines a targeted spell that, instead of firing a bullet, applies its on-hit buffs directly to
 * an enemy near the mouse. Setup registers effects and adds its buff to applies_on_enemy once.
 * Shoot returns 0 when not ready, when no enemy is found or when the cast fizzles, and otherwise
 * sets shot timings, applies the buffs and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;

using UberLibrary;

using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Cultist_Khanesh : Spell
    {
        public Spell_Cultist_Khanesh(Updatable owner, bool setup, int unique_id_override)
            :base(14, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            // The guard keeps repeated Setup calls from adding duplicate buffs to
            // applies_on_enemy.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Cultist_Khanesh_Buff(this));
            }
        }

        public override float Shoot()
        {
            if (!ready){ return 0; }

            Vector2 focus = GetMousePositionMeters();
            
            // Looks in the current room for an enemy around the mouse point, passing 3 as the
            // search value.
            Updatable temp_u = screen_source.current_room.TargetUpdatable(focus, 3f, null, false,
                UpdatableType.Enemy);

            // Because || short-circuits, the fizzle check runs only when a target exists.
            if (temp_u == null || SpellCastFizzles()){ return 0f;}

            // Timings are set only after a valid, non-fizzled cast; the earlier returns of 0 leave
            // them untouched.
            SetSpellShotTimings();

            UberLibrary.uber_Misc.ApplyBuffs(temp_u, this, Enums.BuffSourceList.AppliesOnHit);//enemy only so update it's buffs.

            return GetCurrentGlobalCooldown();
        }
    }
}
