/*
 * A spell that fires a single bullet toward the mouse position. Setup registers the fire and
 * explode sounds plus three particles: the kinetic bolt trail, an explosion effect and a separate
 * bullet-spawn effect kept in particle_trail2. Shoot checks readiness, builds the bullet with a
 * target point rather than an angle, finalizes it and adds it to the spell's own bullets list.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Forms = System.Windows.Forms;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_CreationShot : Spell
    {
        public Spell_SpeedBoss1_CreationShot(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.SpeedBoss1CreationShot, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //SFX //returns sfx index
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");
            // particle_trail2 holds the spawn effect for the bullet, next to the regular trail and
            // explosion particles.
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/creation_shot_bullet_spawn");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true) == false)
            {
                // Returns 0 and fires nothing when the spell is not ready.
                return 0;
            }

            Vector2 target_position = GetMousePositionMeters();

            // The bullet takes a target position in meters, not a direction, and no cast data
            // (null).
            Spell_SpeedBoss1_CreationShot_Bullet bullet = new Spell_SpeedBoss1_CreationShot_Bullet(this, target_position, -1, null);

            bullet.FinalizeSetup();
            // The bullet goes into this spell's bullets list, not the screen's object list.
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
