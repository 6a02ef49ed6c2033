/*
 * Fires a ring of water bullets. Setup registers the fire and explode sounds and the trail and
 * explosion particles. Shoot, once ready, spreads the bullets around the caster by angle and
 * returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Content;
using Runers.Utilities;
using UberLibrary;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_AquaDevils : Spell
    {
        public Spell_AquaDevils(Updatable owner, bool setup, int unique_id_override) : base(177, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot"); s_fire_volume = 0.1f;
            // The explosion reuses the fire sound file and is told apart only by a pitch of -0.5.
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot"); s_explode_volume = 0.1f; s_explode_pitch = -0.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/aqua_devils_shoot", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/aqua_devils_explode");
        }

        public override float Shoot()
        {
            // Returns 0 without firing when CheckReadyAndApplybuffs reports not ready.
            if (!CheckReadyAndApplybuffs(true)) return 0;

            int num_bullets = UberLibrary.uber_Misc.Round(GetComponent(this, 1));

            for (int i = 0; i < num_bullets; i++)
            {
                // 360 / num_bullets is integer division: 4 bullets step by 90 degrees (0, 90, 180,
                // 270), but 7 bullets step by 51 degrees and end at 306. With 0 bullets the loop
                // never runs, so no division by zero occurs.
                Spell_AquaDevils_Bullet b_new = new Spell_AquaDevils_Bullet(this, MathHelper.ToRadians(360 / num_bullets * i), -1, null); b_new.FinalizeSetup();
                bullets.Add(b_new);
            }

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            return GetCurrentGlobalCooldown();
        }
    }
}
