/*
 * Defines a targeted spell that applies its on-hit buffs directly to an enemy near the mouse
 * cursor instead of firing a bullet. Shoot converts the mouse position from screen to world space
 * and asks the current room for an enemy within 3 units. It returns 0 if there is no target or the
 * cast fizzles. A successful cast starts the cooldown, clears ready, applies the buffs, and plays
 * the sound and particle at the victim.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_Paralyze : Spell
    {
        public Spell_Paralyze(Updatable owner, bool setup, int unique_id_override)
            : base(161, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/paralyze_shoot");
            this.s_fire_volume = 0.10f;
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/paralyze_shoot");

            // The paralyze buff is added only while BuffsNotSetup reports true.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Runers.Objects.Buffs.Spell_Paralyze_Buff(this));
            }
        }
        public override float Shoot()
        {
            // Ready is checked directly rather than through CheckReadyAndApplybuffs, so a cast
            // that finds no target sets no cooldown.
            if (!ready)
            {
                return 0;
            }
            
            Vector2 world_pos;
            MouseState state = screen_source.ScreenManager._input.MouseState;
            world_pos = new Vector2(state.X, state.Y);
            world_pos = screen_source.Camera.ConvertScreenToWorld(world_pos);

            Updatable victim = null;

            victim = screen_source.current_room.TargetUpdatable(world_pos, 3f, null, false, UpdatableType.Enemy);
            if (victim == null || SpellCastFizzles())
            {
                return 0;
            }


            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();

            ready = false;
            UberLibrary.uber_Misc.ApplyBuffs(victim, this, BuffSourceList.AppliesOnHit);
            screen_source.PlaySEMSoundEffect(victim.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            // The victim's physics position is converted to display units for the particle.
            screen_source.TriggerPEMParticle(particle_explosion, ConvertUnits.ToDisplayUnits(victim.body.Position));
            return GetCurrentGlobalCooldown();

        }
        public override float GetCurrentCooldown()
        {
            // Component 0 scaled by the owner's cooldown multiplier, or by 1 with no owner: 4 and
            // 0.5 give 2.
            return (GetComponent(this, 0)) * ((this.owner == null) ? 1 : this.owner.GetCurrentCooldown());
        }
    }
}
