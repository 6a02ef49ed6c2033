/*
 * A spell that, once ready, drops a buff placer at the owner's position instead of firing bullets.
 * Setup registers only the firing sound and the puddle particle the placer uses. Shoot returns the
 * global cooldown, or 0 when the readiness check fails.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using ProjectMercury;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_TheGrudgeSnake : Spell
    {
        public Spell_ChaoticOne_TheGrudgeSnake(  Updatable owner,
                                                bool setup,
                                                int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ChaoticOneTheGrudgeSnake,
                   owner,
                   setup,
                   unique_id_override)
        {
           
        }

        public override void Setup()
        {
            base.Setup();

            // This is a buffplacer, so it only has relevant particles and sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            // A quarter volume for the firing sound.
            s_fire_volume = .25f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/the_grudge_snake", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // When this fails, nothing is placed and 0 is returned instead of a cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The placer is given the owner's current position, -1 as its id override and no cast
            // data.
            Spell_ChaoticOne_TheGrudgeSnake_Buff_Placer a = new Spell_ChaoticOne_TheGrudgeSnake_Buff_Placer(this, owner.body.Position, -1, null);
            // Setup is finalized before the placer joins screen_source.objects, so it is complete
            // when the screen first sees it.
            a.FinalizeSetup();
            screen_source.objects.Add(a);

            return GetCurrentGlobalCooldown();
        }
    }
}
