/*
 * Casts a spell that, after readiness and buffs are checked, places a Spell_Blowout_Buff_Placer at
 * the mouse position; Setup registers the shoot and explode sounds and the trail and explosion
 * particles.
 */
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using Runers.Utilities;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Common;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Blowout : Spell
    {
        public Spell_Blowout(Updatable owner, bool setup, int unique_id_override) : base(137, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vacuum_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/kindle_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/blowout_shoot");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/blowout_explode");
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0 instead of the global cooldown and places
            // nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0.0f;

            Vector2 destination = GetMousePositionMeters();

            // The placer gets null cast data and is finalized before it is added to the screen's
            // objects.
            var placer = new Spell_Blowout_Buff_Placer(this, destination, -1, null);
            placer.FinalizeSetup();
            screen_source.objects.Add(placer);
            return GetCurrentGlobalCooldown();
        }
    }
}
