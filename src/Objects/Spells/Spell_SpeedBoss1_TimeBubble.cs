/*
 * Places one time-bubble buff placer at a random point in the room each time Shoot runs. The
 * placer reads the trail and puddle particles registered in Setup, both drawn under objects.
 */
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_TimeBubble : Spell
    {
        public Spell_SpeedBoss1_TimeBubble(Updatable owner, bool setup, int unique_id_override) : base(364, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/time_bubble");
            s_fire_volume = .15f;
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/speedboss1/bullet_bubble", ParticleDepth.UnderObjects);
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemies/speedboss1/move_bubble", ParticleDepth.UnderObjects);
        }

        /// <summary>
        /// There is no readiness check, so Shoot always places a bubble and always returns 0
        /// cooldown.
        /// </summary>
        public override float Shoot()
        {
            Vector2 pos = screen_source.current_room.RandomPointInRoom();
            Spell_SpeedBoss1_TimeBubble_Buff_Placer bullet = new Spell_SpeedBoss1_TimeBubble_Buff_Placer(this, pos, -1, -1, null);
            bullet.FinalizeSetup();
            // The placer is added to screen objects and not to this spell's bullets list, so the
            // spell does not track it after it is placed.
            screen_source.objects.Add(bullet);
            return 0;
        }
    }
}
