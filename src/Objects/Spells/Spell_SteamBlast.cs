/*
 * A spell whose cast places a Spell_SteamBlast_Buff_Placer facing the caster's body rotation and
 * adds it to the screen objects. Setup registers the fire sound and the puddle particle.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_SteamBlast : Spell
    {
        public Spell_SteamBlast(Updatable owner, bool setup, int unique_id_override)
            : base(160, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            this.s_fire_volume = 0.25f;
            this.particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/steam_blast", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (this.CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }
            // Uses the body's rotation, not the cursor, so the blast faces wherever the caster's
            // body points. A refused cast returns 0 and places nothing.
            Spell_SteamBlast_Buff_Placer buffplacer = new Spell_SteamBlast_Buff_Placer(this, owner.body.Rotation, -1, null);
            buffplacer.FinalizeSetup();
            this.screen_source.objects.Add(buffplacer);
            return GetCurrentGlobalCooldown();
        }
    }

}
