/*
 * A ground-targeted spell that, once ready, places a magma pit buff placer at the mouse position
 * in meters. Setup registers the fire sound and the pit particle at UnderObjects depth so the pit
 * appears beneath units. Shoot returns the current global cooldown after placing, or 0 if the
 * spell was not ready.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Forms = System.Windows.Forms;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Magma_Pit : Spell
    {
        public Spell_Phoenix_Matriarch_Magma_Pit(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.PhoenixMatriarchMagmaPit, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            //SFX //returns sfx index
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = .25f;

            //HitParticles
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/fire_pit_large", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // Nothing is placed when the ready check fails.
            if (CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }

            Vector2 target_position = GetMousePositionMeters();

            // The placer gets no cast data (null) and is added straight to the screen's object
            // list, not to this spell's bullets.
            Spell_Phoenix_Matriarch_Magma_Pit_Buff_Placer placer = new Spell_Phoenix_Matriarch_Magma_Pit_Buff_Placer(this, target_position, -1, null);

            placer.FinalizeSetup();
            screen_source.objects.Add(placer);

            return GetCurrentGlobalCooldown();
        }
    }
}
