/*
 * Spell 152 places a buff placer at the mouse position in meters on each ready cast and plays the
 * pillar sound there. The bullet and explode sounds and the trail and explosion particles are
 * registered but not played by this class.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_ReactivePillar : Spell
    {
        #region variables
        #endregion variables



        #region setup
        public Spell_ReactivePillar(Updatable owner, bool setup, int unique_id_override)
            : base(152, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/reactive_pillar_bullet");
            s_fire_volume = 0.15f;
            // The pillar sound gets no volume of its own; Shoot plays it at s_fire's volume of
            // 0.15.
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/reactive_pillar_pillar");
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/reactive_pillar_explode");
            s_explode_volume = 0.15f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/reactive_pillar_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/reactive_pillar_explode");

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/reactive_pillar_puddle", ParticleDepth.UnderObjects);
        }
        #endregion setup

        #region update

        #endregion update


        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            Vector2 mouse_meters = GetMousePositionMeters();

            //create bullet
            Spell_ReactivePillar_Buff_Placer b = new Spell_ReactivePillar_Buff_Placer(this, mouse_meters, -1, null);
            b.FinalizeSetup();
            // The placer goes to the screen's object list, not this spell's bullets.
            screen_source.objects.Add(b);
            // Played at the placer's body position after FinalizeSetup, with no sound cooldown.
            screen_source.PlaySEMSoundEffect(b.body.Position, s_fire2, s_fire_volume, 0);
            return GetCurrentGlobalCooldown();
        }
    }
}
