/*
 * Spell 8, which hits the unit near the mouse cursor instead of firing a projectile. Setup loads
 * the hit sound and shoot particle and adds a Highwayman buff to the enemy list. It also gives the
 * first enemy buff a trail particle drawn under objects. Shoot finds a target near the mouse and
 * applies the on-hit buffs to it. It then plays the sound and particle at the target and returns
 * the global cooldown.
 */
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;
using ProjectMercury.Emitters;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;
using static Runers.Utilities.Enums;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Highwayman : Spell
    {

        public Spell_Highwayman(Updatable owner, bool setup, int unique_id_override) : base(8, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/highwayman_hit");
            s_fire_volume = 0.1f; //Normally 0.07f

            //Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/highwayman_shoot");

            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Highwayman_Buff(this));
            }

            // This check is separate from the setup guard, so the particle is assigned whenever an
            // enemy buff exists, even when no new buff was added.
            if (applies_on_enemy.Count > 0)
            {
                applies_on_enemy[0].SetParticle(screen_source.RegisterPEMParticle("particles/xml/highwayman_trail", ParticleDepth.UnderObjects)); //particle_target_apply
            }
            
        }
        public override float Shoot()
        {
            // This spell checks ready directly and does its fizzle test and shot timing itself,
            // instead of calling CheckReadyAndApplybuffs.
            if (!ready)
            {
                return 0;
            }

            Vector2 target = GetMousePositionMeters();

            // Looks within 3 of the mouse point, in meters like the point itself, for an entity of
            // this spell's victim types. A null result means nothing was close enough.
            Updatable new_target = screen_source.current_room.TargetUpdatable(target, 3f, null, false, GetPotentialEntityVictimTypes());

            // Both failure cases return 0 before SetSpellShotTimings, so a miss or a fizzle sets
            // no shot timings.
            if (new_target == null || SpellCastFizzles()) //Returns before firing
            {
                return 0;
            }

            SetSpellShotTimings();


            uber_Misc.ApplyBuffs(new_target, this, BuffSourceList.AppliesOnHit); //Applies the buff to the enemy


            // Sound and particle play at the target's position, not at the caster's.
            screen_source.PlaySEMSoundEffect(new_target.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            screen_source.TriggerPEMParticle(particle_trail, new_target.MyPositionInPixels);

            return GetCurrentGlobalCooldown();
        }
    }
}
