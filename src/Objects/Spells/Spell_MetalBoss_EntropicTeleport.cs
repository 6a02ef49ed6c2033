/*
 * Teleports the casting boss: when ready, the owner's body moves to a random point in the current
 * room (wall distance 8), a gear burst plays at the old and new spots, and the fire sound plays on
 * arrival. Shoot uses the handles registered in Setup and returns the global cooldown, or 0 when
 * not ready.
 */
using Runers.Framework;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;


namespace Runers.Objects.Spells
{
    class Spell_MetalBoss_EntropicTeleport : Spell
    {

        public Spell_MetalBoss_EntropicTeleport(Updatable owner, bool setup, int unique_id_override) : base(496, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/entropic_teleport_shoot");
            s_fire_volume = 0.1f;

            particle_trail2 = screen_source.RegisterPEMParticle("particles/enemies/metalboss/big_gear_explode");
        }

        public override float Shoot()
        {

            if (CheckReadyAndApplybuffs() == false)
                return 0f;

            // Saved first, because after the move body.Position holds the destination and the
            // departure burst needs this copy.
            Vector2 original_position = owner.body.Position;

            owner.body.Position = screen_source.current_room.RandomPointInRoom(rooms_distance_from_wall: 8f);

            screen_source.TriggerPEMParticle(particle_trail2, ConvertUnits.ToDisplayUnits(original_position));
            screen_source.TriggerPEMParticle(particle_trail2, owner.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }

        private void FinalizeShoot()
        {

        }
    }


}
