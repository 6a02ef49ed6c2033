/*
 * A spell that sends a spirit toward the mouse position. Each cast also adds the clicked point to
 * the path of every bullet the spell is currently holding, so recasting redirects the spirits
 * already in flight.
 */
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_WanderingSpirit : Spell
    {
        public Spell_WanderingSpirit(Updatable owner, bool setup, int unique_id_override)
            : base(209, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wandering_spirit_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wandering_spirit_explode");
            s_explode_volume = 0.10f;

            // The trail is drawn under objects.
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/wandering_spirit_trail", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The mouse position is read in meters once and used for both the new bullet and the
            // path points.
            Vector2 mouse_pos = GetMousePositionMeters();

            Spell_WanderingSpirit_Bullet b = new Spell_WanderingSpirit_Bullet(this, mouse_pos, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            // This loop covers the whole bullets list, including the bullet just added and any
            // older ones still in it.
            foreach (var item in bullets)
                item.AddPathPoint(mouse_pos.X, mouse_pos.Y, 1);
            return GetCurrentGlobalCooldown();
        }
    }
}
