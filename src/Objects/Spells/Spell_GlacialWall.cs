/*
 * Each cast places a wall bullet and a puddle buff placer at the same point, found by
 * GetInstantCastPosition for the spell's cast range and oriented to the owner's rotation. The
 * bullet goes into the spell's bullets list and the placer into the screen's object list, so each
 * is tracked by a different owner. Shoot returns the global cooldown, or 0 if the readiness check
 * fails.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_GlacialWall : Spell
    {
        #region basics
        public Spell_GlacialWall(Updatable owner, bool setup, int unique_id_override)
            : base(312, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region spell_init
        public override void Setup()
        {
            base.Setup();
            ///Sound Effects
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/glacial_wall_shoot");
            s_fire_volume = 0.1f;
            ///Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/glacial_wall_shoot");
            // The puddle particle is registered at the depth beneath objects.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/glacial_wall_puddle", ParticleDepth.UnderObjects);
        }

        #endregion

        #region spell_behavior



        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) return 0;

            // The bullet and the placer share this point and the owner's rotation, so they line
            // up.
            Vector2 shotPlace = GetInstantCastPosition(spell_data.cast_range);
            Spell_GlacialWall_Bullet bullet = new Spell_GlacialWall_Bullet(this, shotPlace, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            Spell_GlacialWall_Buff_Placer placer = new Spell_GlacialWall_Buff_Placer(this, shotPlace, owner.body.Rotation, -1, null);
            placer.FinalizeSetup();
            // The placer is added to the screen's objects, not to this spell's bullets.
            screen_source.objects.Add(placer);
            return GetCurrentGlobalCooldown();
        }
        #endregion

        #region tweens

        #endregion
    }
}
