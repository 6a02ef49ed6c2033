/*
 * Defines a boss spell that detonates at its owner's position, hitting players within radius 5 for
 * 10 damage each. Setup registers the sound and the particle. Shoot fires the particle, runs the
 * area hit with PerformAOE as the callback, and plays the sound.
 */
using Microsoft.Xna.Framework;

using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_MazeExplosion : Spell
    {
        public Spell_SpeedBoss1_MazeExplosion(Updatable owner, bool setup, int unique_id_override)
            : base(327, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/speedboss1/mazeexplosion");
            s_explode_volume = .1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/flame_maze_explosion");
        }
        public override float Shoot()
        {
            owner.screen_source.TriggerPEMParticle(particle_explosion, owner.MyPositionInPixels);
            // Targets are filtered to the Player type only. PerformAOE is called for each one
            // found inside radius 5 of the owner's body.
            UberLibrary.uber_Misc.AOEHit(owner.screen_source, this, owner.body.Position, 5f, PerformAOE, new UpdatableType[] { UpdatableType.Player });
            owner.screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode, .2f, 0);

            // Returns 0 as its cooldown value.
            return 0;
        }
        public void PerformAOE(Updatable source, Updatable target)
        {
            // A new Bullet with id 76, sourced from this spell and with null cast data, is built
            // for each target. Its damage is set to 10 and it is passed to OnHit.
            Bullet b = new Bullet(76, -1, this, null);
            b.damage = 10;
            target.OnHit(b);
        }
    }
}
