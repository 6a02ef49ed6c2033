/*
 * Spell 287 scatters buff placers at random points in the current room. Each ready cast creates as
 * many placers as uber_Misc.Round makes of component 2, plays one firing sound and returns the
 * global cooldown. The trigger sound, with cooldown 1, and the trigger particle are registered
 * here but not played by this class.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_NacreoussClouds : Spell
    {
        #region variables
        #endregion variables

        #region setup
        public Spell_NacreoussClouds(Updatable owner, bool setup, int unique_id_override)
            : base(287, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/nacreouss_clouds_shoot");
            s_fire_volume = 0.12f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/nacreouss_clouds_trigger");
            s_fire2_volume = 0.05f;
            s_fire2_cooldown = 1;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/nacreouss_clouds", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/nacreouss_clouds_trigger");
        }
        #endregion setup
        #region update

        #endregion update

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            //create bullet
            for(int i = uber_Misc.Round(GetComponent(this, 2)); i-- > 0;)
            {
                // The countdown loop runs exactly the rounded count of times: a count of 3 makes
                // three placers, and 0 or less makes none.
                Spell_NacreoussClouds_Buff_Placer b = new Spell_NacreoussClouds_Buff_Placer(this, screen_source.current_room.RandomPointInRoom(), -1, null);
                b.FinalizeSetup();
                // Placers go to the screen's object list, not this spell's bullets.
                screen_source.objects.Add(b);
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Cooldown is component 0 times the owner's cooldown, or component 0 alone without an
            // owner.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
