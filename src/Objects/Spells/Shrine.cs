/*
 * Holds three spells cast by shrine-type enemies, each returning 0 when CheckReadyAndApplybuffs
 * fails and the global cooldown otherwise. Spell_Shrine_Teleport moves its owner to a random point
 * in the current room and pulls and pushes nearby entities with two area hits. It then kills every
 * enemy in the room except the three shrine types. Spell_Summon_Enemy fires one bullet, and its
 * cooldown is shorter on earlier levels. Spell_Summon_Shrine spawns a powered shrine at a random
 * room point.
 */
using Microsoft.Xna.Framework;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    internal class Spell_Shrine_Teleport : Spell
    {
        /// <summary>
        /// Both locations are set on every Shoot: the owner's position before and after the
        /// teleport, in physics units. They are converted with ConvertUnits.ToDisplayUnits before
        /// being used for particles.
        /// </summary>
        Vector2 enter_location;
        Vector2 exit_location;
        public Spell_Shrine_Teleport(Updatable owner, bool setup, int unique_id_override)
            : base(432, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/teleport_shoot");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/shrine_of_destiny/shrine_teleport_in");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/enemies/shrine_of_destiny/shrine_teleport_out");
        }
        public override float Shoot()
        {
            // This spell passes false to the check, while the other spells in this file pass true.
            if (!CheckReadyAndApplybuffs(false))
                return 0;
            // Choose spawn locations
            enter_location = owner.body.Position;
            exit_location = screen_source.current_room.RandomPointInRoom(1f);
            // The Spell
            owner.body.Position = exit_location;
            // The owner has already moved, so the particles use the saved locations and the sound
            // plays at the new position.
            screen_source.TriggerPEMParticle(particle_trail, ConvertUnits.ToDisplayUnits(enter_location));
            screen_source.TriggerPEMParticle(particle_trail2, ConvertUnits.ToDisplayUnits(exit_location));
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            // Enemies
            uber_Misc.AOEHit(screen_source, owner, enter_location, 10f, AoeSuction, GetPotentialEntityVictimTypes());
            // Both area hits run after the move. AoeSuction at the old spot therefore pulls
            // targets toward the owner's new position, and AoeExplosion at the new spot pushes
            // targets away from it.
            uber_Misc.AOEHit(screen_source, owner, exit_location, 10f, AoeExplosion, GetPotentialEntityVictimTypes());
            // Die(null) is called on every non-null room enemy that is not an
            // Enemy_Shrine_Of_Destiny, Enemy_Powered_Shrine or Enemy_Shrine_Shield.
            for (int i = 0; i < screen_source.current_room.enemies.Count; i++)
            {
                Enemy e = screen_source.current_room.enemies[i];
                if (e != null && !(e is Enemy_Shrine_Of_Destiny)
                    && !(e is Enemy_Powered_Shrine) && !(e is Enemy_Shrine_Shield))
                    e.Die(null);
            }
            return GetCurrentGlobalCooldown();
        }
        /// <summary>
        /// This hit callback applies a force of 1000 along GetVectorToVector from the target's
        /// position to the owner's. It does nothing if either body is null.
        /// </summary>
        void AoeSuction(Updatable source, Updatable target)
        {
            if (owner.body != null && target.body != null)
            {
                target.ApplyForce(uber_Misc.GetVectorToVector(target.body.Position, owner.body.Position), 1000);
            }
        }
        /// <summary>
        /// Same as AoeSuction, but with the two positions swapped and a force of 1600.
        /// </summary>
        void AoeExplosion(Updatable source, Updatable target)
        {
            if (owner.body != null && target.body != null)
            {
                target.ApplyForce(uber_Misc.GetVectorToVector(owner.body.Position, target.body.Position), 1600);
            }
        }
    }
    internal class Spell_Summon_Enemy : Spell
    {
        public Spell_Summon_Enemy(Updatable owner, bool setup, int unique_id_override)
            : base(434, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wispy_wonder_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wispy_wonder_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/wispy_wonder_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/wispy_wonder_explosion");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Unlike the bombs, the bullet is aimed exactly at the owner's rotation with no
            // jitter, and no fire sound is played here.
            Spell_Summon_Enemy_Bullet sp = new Spell_Summon_Enemy_Bullet(this, owner.body.Rotation, -1, null);
            sp.FinalizeSetup();
            bullets.Add(sp);

            return GetCurrentGlobalCooldown();
        }
        /// <summary>
        /// The cooldown is scaled by Lerp(0.5, 1, (level - 2) / 7). Level 2 gives 0.5x, level 5
        /// gives 0.5 + 0.5 * 3/7, about 0.71x, and level 9 gives 1x. The 7f forces float division,
        /// and MathHelper.Lerp does not clamp, so level 11 gives about 1.14x.
        /// </summary>
        public override float GetCurrentCooldown()
        {
            return base.GetCurrentCooldown() * MathHelper.Lerp(0.5f, 1f, (Globals.current_level - 2) / 7f);
        }
    }
    internal class Spell_Summon_Shrine : Spell
    {
        public Spell_Summon_Shrine(Updatable owner, bool setup, int unique_id_override)
            : base(433, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/spirit_keeper_ghost_explosion", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            Enemy_Powered_Shrine shrine = new Enemy_Powered_Shrine(screen_source, -1);
            // ReadyGo places the new shrine at a random room point; awarded_xp is set only after
            // that call.
            shrine.ReadyGo(screen_source.current_room.RandomPointInRoom(1f));
            shrine.awarded_xp = true;
            return GetCurrentGlobalCooldown();
        }
    }
}
