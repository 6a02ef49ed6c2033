/*
 * Spell 291, which scatters a timed burst of bullets around the caster. Shoot computes a count: 50
 * minus a random integer bounded by component 0, rounded. It then schedules that many spawns 0.1 s
 * apart in a Script, which it adds to the screen's objects. Each spawn creates a bullet at a
 * random point within 5 of where the caster stood, then finalizes and tracks it.
 * GetCurrentCooldown scales component 1 by the owner's cooldown.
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

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_RumblingEarth : Spell
    {
        public Spell_RumblingEarth(Updatable owner, bool setup, int unique_id_override) : base(291, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/rumbling_earth_bullet");
            s_fire_volume = 0.07f;
            s_fire_cooldown = 1;


            //Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/rumbling_earth_dust");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            //Cast spell
            int chance = 50 - Globals.RandomInt(uber_Misc.Round(GetComponent(this, 0))); //50 -> 25 chance for second type, based on flat chance robustly afterwards
            // One cast data is created per cast and captured by the delegate, so every bullet of
            // this burst shares it.
            SpellCastData cast_data = CreateSpellCastData();
            ScriptFunction sf_new = delegate(RunersTime time, object data)
            {
                Spell_RumblingEarth_Bullet a = new Spell_RumblingEarth_Bullet(this, uber_Misc.RandomPointInCircle((Vector2)data, 5), -1, cast_data);
                a.FinalizeSetup();
                bullets.Add(a);
            };
            Script spawn_bullets = new Script();
            // The count sets the spawn timing. For example, a roll of 10 gives 40 spawns, the last
            // at 0.1 × 39 = 3.9 s after the cast.
            for (int i = 0; i < chance; i++)
            {
                // The caster position is passed as data when scheduling. Vector2 is a struct, so
                // all spawns center on where the caster was at cast time, not where it is later.
                spawn_bullets.AddFunction(sf_new, 0.1f * i, owner.body.Position, false);
            }
            screen_source.objects.Add(spawn_bullets);

            //Cooldown
            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            // With no owner the multiplier is 1. For example, component 1 = 2 with an owner
            // cooldown of 0.8 gives 1.6.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
