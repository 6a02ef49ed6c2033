/*
 * A spell that fires a single hail bullet along its owner's facing. Setup registers the fire and
 * explode sounds and the trail and explosion particles. Shoot checks readiness, then creates and
 * finalizes one bullet and records it in bullets.
 */
using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Hail : Spell
    {
        public Spell_GlobuleBoss_Hail( Updatable owner, bool setup, int unique_id_override = -1 )
            : base( (int)Utilities.Enums.MasterSpellList.GlobuleHail, owner, setup, unique_id_override )
        {

        }

        public override void Setup()
        {
            base.Setup();

            // load sound effects
            s_fire = screen_source.RegisterSEMSoundEffect( "sfx/spells/magicmissile_shoot" );
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect( "sfx/spells/hail_explode" );
            s_explode_volume = 0.1f;

            // setup particles
            particle_trail = screen_source.RegisterPEMParticle( "particles/xml/hail_shoot" );
            particle_explosion = screen_source.RegisterPEMParticle( "particles/xml/hail_explode" );
        }

        public override float Shoot()
        {
            // When the readiness check fails, no bullet is made and 0 is returned in place of a
            // cooldown.
            if( !CheckReadyAndApplybuffs( true ) )
            {
                return 0;
            }

            // The heading comes from owner.body.Rotation, so the shot follows the physics body's
            // current rotation rather than aiming at a target.
            Spell_GlobuleBoss_Hail_Bullet b = 
                new Spell_GlobuleBoss_Hail_Bullet( this, owner.body.Rotation, -1, null );
            b.FinalizeSetup();
            bullets.Add( b );

            // A successful cast reports the current global cooldown to the caller.
            return GetCurrentGlobalCooldown();
        }
    }
}
