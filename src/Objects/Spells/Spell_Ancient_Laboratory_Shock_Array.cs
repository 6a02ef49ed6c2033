/*
 * A spell that fires seven bullets in an evenly spaced ring around its owner. Setup registers the
 * fire and explode sounds and the hit particle. Shoot checks readiness, plays the fire sound at
 * the owner's body, and creates one bullet per angle, each starting at the owner's position.
 */
using Microsoft.Xna.Framework;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Shock_Array : Spell
    {
        public Spell_Ancient_Laboratory_Shock_Array( Updatable owner, bool setup, int unique_id_override = -1 )
            : base( (int)Utilities.Enums.MasterSpellList.AncientLaboratoryShockArray, owner, setup, unique_id_override )
        {

        }

        public override void Setup()
        {
            base.Setup();

            // load sound effects
            s_fire = screen_source.RegisterSEMSoundEffect( "sfx/spells/spark_shoot" );
            s_fire_volume = 0.07f;

            s_explode = screen_source.RegisterSEMSoundEffect( "sfx/spells/forked_lightning_explode" );
            s_explode_volume = 0.1f;

            s_explode_cooldown = 1;

            // setup particles
            particle_explosion = screen_source.RegisterPEMParticle( "particles/xml/spark_hit" );
        }

        public override float Shoot()
        {
            // When the readiness check fails, no sound or bullets are produced and 0 is returned
            // in place of a cooldown.
            if( !CheckReadyAndApplybuffs( true ) )
            {
                return 0;
            }

            screen_source.PlaySEMSoundEffect( owner.body.Position, s_fire, s_fire_volume, 0 );

            int total = 7;
            // The angle is 2π / 7 × i for i = 0 to 6: 0, about 0.898, 1.795 and so on up to about
            // 5.386 rad, roughly 51.4° apart. The loop stops before 2π, so no bullet duplicates
            // the first.
            for( int i = 0; i < total; i++ )
            {
                Spell_Ancient_Laboratory_Shock_Array_Bullet b = new Spell_Ancient_Laboratory_Shock_Array_Bullet( this, owner.body.Position,
                    MathHelper.TwoPi / total * i, -1, null );
                b.FinalizeSetup();
                bullets.Add( b );
            }

            // A successful cast reports the current global cooldown to the caller.
            return GetCurrentGlobalCooldown();
        }
    }
}
