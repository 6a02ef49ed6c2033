/*
 * Moves the owner instantly to the cast position when that point lies inside the current room. It
 * plays a teleport particle at both the start and end points and plays the shoot sound.
 */
using Runers;
using Runers.Utilities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using FarseerPhysics.SamplesFramework;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_Teleport : Spell
    {
        Vector2 enter_location;
        Vector2 exit_location;

        public Spell_Teleport(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.Teleport, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/teleport_shoot");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/teleport");
        }

        public override float Shoot()
        {
            // Checks ready directly rather than through the buff-applying check that
            // Spell_ElementalHelix uses; every early exit returns 0 and so starts no cooldown.
            if (CursorOutsideRoom() || !ready)
                return 0;

            Vector2 mouse_p = GetInstantCastPosition(this.GetComponent(this, 0));
            // A point outside the room bounds, tested with the 0.5 argument, cancels the cast.
            if (!screen_source.current_room.InsideRoomBounds(mouse_p, 0.5f))
                return 0;

            enter_location = owner.body.Position;
            exit_location = mouse_p;
            // The body is repositioned directly, with no travel between the two points;
            // enter_location is saved first because the particle at the start point needs it.
            owner.body.Position = exit_location;
            screen_source.TriggerPEMParticle(particle_trail, ConvertUnits.ToDisplayUnits(enter_location));
            screen_source.TriggerPEMParticle(particle_trail, ConvertUnits.ToDisplayUnits(exit_location));

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            SetSpellShotTimings();
            return this.GetCurrentGlobalCooldown();
        }

        void FinalizeShoot()
        {
        }
    }
}
