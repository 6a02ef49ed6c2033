/*
 * Spell that registers its shoot, hit and trigger sounds plus three particle effects. On each cast
 * that passes the readiness check it fires one homeward bound bullet along the owner's facing and
 * tracks it in the spell's bullet list. It returns the global cooldown, or 0 when the readiness
 * check fails.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;

using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Homeward_Bound : Spell
    {
        public Spell_Homeward_Bound(Updatable owner, bool setup, int unique_id_override)
            : base(121, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/homewardbound_shoot");
            s_fire_volume = .2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/homewardbound_hit");
            s_explode_volume = .2f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/homewardbound_trigger");
            s_fire2_volume = .2f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/tracer_tracer");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/tracer_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/tracer_explosion");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;
            
            Spell_Homeward_Bound_Bullet bullet = new Spell_Homeward_Bound_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            // The bullet is tracked only after FinalizeSetup, so it is fully set up before it
            // joins the list.
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
