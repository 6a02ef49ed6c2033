/*
 * A dash spell. Each accepted cast drops a Spell_Duelist_Buff_Placer and pushes the caster toward
 * the cursor. It returns the global cooldown, or 0 when the cast is refused and nothing happens.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Duelist : Spell
    {
        public Spell_Duelist(Updatable owner, bool setup, int unique_id_override) : base(26, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            this.s_fire_volume = 0.25f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            this.s_explode_volume = 0.1f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/bladestorm", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if(this.CheckReadyAndApplybuffs(true)==false)
            {
                return 0;
            }
            Spell_Duelist_Buff_Placer buffplacer = new Spell_Duelist_Buff_Placer(this, -1, null);
            buffplacer.FinalizeSetup();
            this.screen_source.objects.Add(buffplacer);

            //Calculate movement direction
            Vector2 direction = UberLibrary.uber_Misc.GetVectorToCursor(this.screen_source.Camera.ConvertWorldToScreen(this.owner.body.Position));
            direction = this.owner.ApplyAccuracy(direction, this.owner.GetCurrentAccuracy());
            // A single push that scales the direction by 7000, so its strength follows the length
            // of the direction vector.
            this.owner.body.ApplyForce(Vector2.Multiply(direction, 7000));
            return GetCurrentGlobalCooldown();
       }
    }
}
