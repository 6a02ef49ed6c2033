/*
 * Shadow Vortex registers its fire and explode sounds and its particles. Each ready Shoot creates
 * a Shadow Vortex buff placer at the mouse position, adds it to the screen's objects and returns
 * the global cooldown. A spell that is not ready returns 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Vortex : Spell
    {
        public Spell_Shadow_Vortex(Updatable owner, bool setup, int unique_id_override) :
            base(188, owner, setup, unique_id_override) { }

        public override void Setup() 
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vacuum_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/shadow_vortex_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/shadow_vortex_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;

            // The placer goes straight to the mouse position in meters with no cast-range clamp,
            // unlike spells that use GetInstantCastPosition.
            Vector2 target = GetMousePositionMeters();
            Spell_Shadow_Vortex_Buff_Placer shadow_vortex = new Spell_Shadow_Vortex_Buff_Placer(this, target, -1, null);
            // FinalizeSetup runs before the placer joins the screen objects, so it is fully set up
            // by its first update.
            shadow_vortex.FinalizeSetup();
            screen_source.objects.Add(shadow_vortex);

            return GetCurrentGlobalCooldown();
        }
    }
}
