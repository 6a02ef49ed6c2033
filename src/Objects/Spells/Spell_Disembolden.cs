using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Disembolden : Spell
    {
        public Spell_Disembolden(Updatable owner, bool setup, int unique_id_override)
            : base(122, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/disembolden_shoot");
            this.s_fire_volume = .10f;

            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/disembolden_shoot");

            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Buffs.Spell_Disembolden_Buff_Bullet_Speed(this));
                applies_on_enemy.Add(new Buffs.Spell_Disembolden_Buff_CD(this));
            }
        }

        public override float Shoot()
        {
            // Only the ready flag is checked here. Timings are not set until a valid target is
            // found below.
            if (!ready)
                return 0;

            Vector2 mouse_position = GetMousePositionMeters();

            // Looks for a target within 3 of the mouse position. An enemy owner targets players,
            // and any other owner targets enemies.
            Updatable u = 
                screen_source.current_room.TargetUpdatable(mouse_position, 3, null, false, this.owner.updatable_type == UpdatableType.Enemy ? UpdatableType.Player : UpdatableType.Enemy);

            // With no target, or if the cast fizzles, Shoot returns 0 before any shot timings are
            // set.
            if (u == null || SpellCastFizzles())
                return 0;

            
            SetSpellShotTimings();

            // The buffs are applied directly to the found target, and then the sound plays at the
            // caster and the particle plays on the target.
            UberLibrary.uber_Misc.ApplyBuffs(u, this, Enums.BuffSourceList.AppliesOnHit);
            screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);
            screen_source.TriggerPEMParticle(this.particle_trail, u.MyPositionInPixels);

            return GetCurrentGlobalCooldown();
        }
    }
}
