/*
 * Defines a spell that teleports its owner. Shoot gathers every destructible and enemy object in
 * the room and asks the room to place the owner at a random spot, given those objects. It then
 * marks the old and new spots with a teleport particle and plays the cast sound. Setup registers
 * the sound and particle and attaches a Spell_EntropicTeleport_Buff to the caster.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_EntropicTeleport : Spell
    {
        public Spell_EntropicTeleport(Updatable owner, bool setup, int unique_id_override)
                : base(114, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/entropic_teleport_shoot");
            s_fire_volume = .1f;
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/teleport");
            // BuffsNotSetup keeps repeated Setup calls from stacking extra copies of the caster
            // buff.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_EntropicTeleport_Buff(this));
            }
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0; a successful cast returns the global cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The starting spot is copied before the move so the first particle can mark where the
            // owner left from.
            Vector2 ori = owner.body.Position;
            UpdatableType[] types = new UpdatableType[3];
            types[0] = UpdatableType.Destructible;
            types[1] = UpdatableType.Enemy;
            List<Updatable> targets = screen_source.current_room.GetAllObjects(types);
            screen_source.current_room.FindRandomPlace(owner, targets, types);

            // ori is in physics meters, so it is converted to pixels; owner.MyPositionInPixels
            // below is already in pixels.
            screen_source.TriggerPEMParticle(particle_trail2, ConvertUnits.ToDisplayUnits(ori));
            screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }

        private void FinalizeShoot()
        {
        }
    }
}
