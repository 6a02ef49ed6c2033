/*
 * A spell that, on a ready cast, creates a Spell_Torture_Buff_Placer oriented by the owner's
 * rotation, adds it to the screen's objects and returns the global cooldown. Setup registers its
 * fire sound and an under-objects puddle particle.
 */
using Runers;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Torture : Spell
    {
        #region Spell Setup Functions

        public Spell_Torture(Updatable owner, bool setup, int unique_id_override)
            : base((int)MasterSpellList.Torture, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/torture_shoot");
            s_fire_volume = .1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/torture", ParticleDepth.UnderObjects);
        }
        #endregion

        public override float Shoot()
        {
            // A failed readiness check returns 0 without spawning a placer.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            // Passing owner.body.Rotation fixes the placer to the caster's facing at the moment of
            // casting.
            Spell_Torture_Buff_Placer new_placer = new Spell_Torture_Buff_Placer(this, owner.body.Rotation, -1, null);
            // FinalizeSetup completes the placer before it joins the object list that is updated
            // each frame.
            new_placer.FinalizeSetup();
            screen_source.objects.Add(new_placer);

            return GetCurrentGlobalCooldown();
        }
    }
}
