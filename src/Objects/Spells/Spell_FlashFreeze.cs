using System.Collections.Generic;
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
    /// Freezes the caster's foes and puts a lingering freeze on hostile bullets in the room.
    /// </summary>
    class Spell_FlashFreeze : Spell
    {
        public Spell_FlashFreeze(Updatable owner, bool setup, int unique_id_override)
            : base(133, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flash_freeze_shoot");
            s_fire_volume = 0.9f;

            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/flash_freeze", ParticleDepth.UnderObjects);

            // Both freeze buffs are added once and applied to enemies.
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_FlashFreeze_Buff(this));
                applies_on_enemy.Add(new Spell_FlashFreeze_LingeringBuff(this));
            }
        }

        public override float Shoot()
        {
            //ready or not (not ready is defined as: not ready, dead, or owner not able to do stuff and currently doing a stop action
            bool ready = CheckReadyAndApplybuffs(false);

            if (!ready)
                return 0f;

            //hit stuff with lingering freeze
            List<Bullet> bullets = screen_source.GetAllBulletsInRoom();
            for (int i = 0; i < bullets.Count; i++)
            {
                // A destructible owner affects every bullet; otherwise only bullets cast by the
                // opposite side of players and enemies are hit, and ownerless bullets are skipped.
                if (owner.updatable_type == UpdatableType.Destructible || 
                    ((bullets[i].spell_source.owner != null && 
                    ((bullets[i].spell_source.owner.updatable_type == UpdatableType.Player && owner.updatable_type == UpdatableType.Enemy) || 
                    (bullets[i].spell_source.owner.updatable_type == UpdatableType.Enemy && owner.updatable_type == UpdatableType.Player)))))
                {
                    // Bullets get the on-hit list, which is kept apart from the applies_on_enemy
                    // list filled in Setup.
                    uber_Misc.ApplyBuffs(bullets[i], this, Runers.Utilities.Enums.BuffSourceList.AppliesOnHit);
                }
            }

            screen_source.TriggerPEMParticle(this.particle_explosion, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(this.owner.body.Position, s_fire, s_fire_volume, 0);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Cooldown equals component 1 times the owner's cooldown multiplier, or 1 when there
            // is no owner.
            return this.GetComponent(this, 1) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }
    }
}
