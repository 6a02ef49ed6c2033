using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;

using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using ProjectMercury;

using FarseerPhysics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;


using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// A blink that moves the caster behind a targeted foe near the mouse.
    /// </summary>
    class Spell_NorlanorSurprise : Spell
    {
        public Spell_NorlanorSurprise(Updatable owner, bool setup, int unique_id_override)
            : base(303, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/norlanor_surprise");
            s_fire_volume = 0.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/norlanor_surprise");

            // Guarded so that repeated Setup calls do not stack duplicate caster buffs.
            if (BuffsNotSetup())
                applies_on_caster.Add(new Spell_NorlanorSurprise_Buff(this));
        }

        public override float Shoot()
        {
            // Only the ready flag is checked here; fizzling is tested after a target is found, so
            // a cast with no target spends nothing.
            if (!ready) return 0;

            Vector2 ep = GetMousePositionMeters();

            UpdatableType targetman;
            // Targets the opposite side, so enemy casters aim at players and everyone else aims at
            // enemies.
            if (this.owner.updatable_type == UpdatableType.Enemy)
                targetman = UpdatableType.Player;
            else
                targetman = UpdatableType.Enemy;

            // Picks a target within 3 metres of the mouse position.
            Updatable target = screen_source.current_room.TargetUpdatable(ep, 3f, null, false, new UpdatableType[] { targetman });

            //can't cast...
            if (target == null || SpellCastFizzles()) return 0;

            // Timings and caster buffs apply only once the cast is certain to go through.
            SetSpellShotTimings();

            uber_Misc.ApplyBuffs(owner, this, Runers.Utilities.Enums.BuffSourceList.AppliesToCaster);

            // A particle plays at both the departure point and the arrival point.
            screen_source.TriggerPEMParticle(this.particle_trail, owner.MyPositionInPixels);

            // Lands 2 metres behind the target, opposite to the way the target faces.
            owner.body.Position = target.body.Position + (uber_Misc.GetDirectionVectorFromRadians(target.body.Rotation) * -1f * 2f);

            screen_source.TriggerPEMParticle(this.particle_trail, owner.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(this.owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            return this.GetComponent(this, 1) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }
    }
}
