/*
 * Casts by placing a Spell_Vacuum_Buff_Placer at the mouse position, after Setup registers the
 * shoot and explode sounds and a shoot particle.
 */
using Runers;
using Runers.Utilities;

using FarseerPhysics;
using FarseerPhysics.SamplesFramework;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_Vacuum : Spell
    {
        public Spell_Vacuum(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.Vacuum, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vacuum_shoot");
            s_fire_volume = 0.1f;
            
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/vacuum_shoot");
        }

        public override float Shoot()
        {
            // Not ready returns 0 and places nothing.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Vector2 mouse_p = GetMousePositionMeters();
            // The placer gets the mouse point in meters and is finalized. It then goes into the
            // screen's object list rather than into bullets, so it lives apart from this spell's
            // bullet collection.
            Spell_Vacuum_Buff_Placer p = new Spell_Vacuum_Buff_Placer(this, mouse_p, -1, null);
            p.FinalizeSetup();
            screen_source.objects.Add(p);

            // The caller gets the global cooldown only on a successful cast.
            return this.GetCurrentGlobalCooldown();
        }
    }
}
