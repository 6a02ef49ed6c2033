/*
 * Spell 13, which casts no bullet. When shot, it applies its on-hit buffs directly to every enemy
 * in the current room. Setup loads sound and particles and adds a Lokneish buff, sourced from this
 * spell, to the enemy list. Shoot then runs the shared buff helper on each enemy and returns the
 * global cooldown.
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
    class Spell_Cultist_Lokneish : Spell
    {
        public Spell_Cultist_Lokneish(Updatable owner, bool setup, int unique_id_override) : base(13, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();
            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;

            //Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            //Buff setup
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Spell_Cultist_Lokneish_Buff(this));
            }
        }
        public override float Shoot()
        {
            // The || chain short-circuits in order. CheckReadyAndApplybuffs is reached only when
            // the spell is ready and the room has at least one enemy. An empty room returns 0
            // without calling it.
            if (!ready || screen_source.current_room.enemies.Count == 0 || !CheckReadyAndApplybuffs(false))
            {
                return 0;
            }

            //Cast spell
            foreach (Enemy a in screen_source.current_room.enemies)
            {
                // Each enemy receives the AppliesOnHit buffs as if this spell had hit it, so every
                // enemy in the room is affected by one cast.
                uber_Misc.ApplyBuffs(a, this, BuffSourceList.AppliesOnHit);
            }

            //Cooldown
            return GetCurrentGlobalCooldown();
        }
    }
}
