/*
 * A two-step spell. The first cast creates a Spell_TranquilTwigs_GuideBullet kept in the spell's
 * bullets list. For a player caster, a later press after the global cooldown launches any
 * unlaunched guide bullet instead of creating one. A non-player caster never launches here and
 * cannot create another guide bullet while one is still unlaunched. Setup registers sounds and
 * particles and adds Spell_TranquilTwigs_Buff to the caster once.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_TranquilTwigs : Spell
    {
        public Spell_TranquilTwigs(Updatable owner, bool setup, int unique_id_override) : base(308, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/tranquil_twigs_spawn");
            this.s_fire_volume = 0.1f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/tranquil_twigs_explode");
            this.s_explode_volume = 0.05f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/tranquil_twigs_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/tranquil_twigs_explode");
            this.particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/tranquil_twigs_spawn");

            if (this.BuffsNotSetup() == true)
            {
                this.applies_on_caster.Add(new Spell_TranquilTwigs_Buff(this));
            }
        }

        public override float Shoot()
        {
            //Flick function when player owner:
            if (this.player_owner != null)
            {
                //If the gcd is over
                if ((this.owner as Player).gcd <= 0)
                {
                    //If there exists a bullet that hasnt been launched
                    if(this.bullets.Exists((bull)=> bull.unique_object_id==214 && (bull as Spell_TranquilTwigs_GuideBullet).launched==false))
                    {
                        //Launch the bullet: currently there is only one guide bullet per spell
                        this.bullets.FindAll((bull) => bull.unique_object_id == 214 && (bull as Spell_TranquilTwigs_GuideBullet).launched == false)
                                    .ForEach((temp) => (temp as Spell_TranquilTwigs_GuideBullet).Launch());
                        this.ready = false;
                        // Launching imposes a cooldown of at least 0.25: 0.1 becomes 0.25 while
                        // 0.4 is kept. The return of 0 means a launch starts no global cooldown.
                        if(this.current_cooldown<0.25f)
                        {
                            this.current_cooldown = 0.25f;
                        }
                        this.fire_time = screen_source.time.gameTime;
                        return 0;
                    }
                }
            }
            //Other people
            else
            {
                if (this.bullets.Exists((bull) => bull.unique_object_id == 214 && (bull as Spell_TranquilTwigs_GuideBullet).launched == false))
                {
                    return 0;
                }
            }
            //Flick once/create
            //  Call check ready
            if (this.CheckReadyAndApplybuffs(false) == false)
            {
                return 0;
            }
            //Create a spell guide bullet
            Spell_TranquilTwigs_GuideBullet bullet = new Spell_TranquilTwigs_GuideBullet(this, -1, null);
            bullet.FinalizeSetup();
            // Tracked only in this spell's bullets list, which is the list the checks above
            // search.
            this.bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
