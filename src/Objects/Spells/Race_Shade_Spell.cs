/*
 * A race spell that fires a single shade bullet in a random direction. Its damage grows with the
 * current level. Setup registers the explode sound and the trail and explosion particles that the
 * bullets use.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Race_Shade_Spell_Bullet:Bullet
    {
        public Race_Shade_Spell_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.RaceShadeBullet, unique_id_override, source, cast_data)
        {
            // The physics body is created and placed before the direction is set, and the launch
            // force is left until FinalizeSetup.
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }

        /// <summary>
        /// Damage is 2 plus 0.25 per level above the first, then scaled by the cast's damage
        /// modifier. At level 5 with a modifier of 1 this gives 2 + 0.25 × 4 = 3.
        /// </summary>
        public override float GetCurrentBulletDamage()
        {
            return (2 + 0.25f*(Globals.current_level-1))*spell_cast_data.base_damage_modifier;
        }
    }

    class Race_Shade_Spell : Spell
    {
        public Race_Shade_Spell(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.RaceShade, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/race_shade_explode");
            s_explode_volume = 0.04f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/shade_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/shade_explode");
        }

        /// <summary>
        /// No readiness check or buff step is done here. The bullet's direction is uniform over 0
        /// to 2π, and the return of 0 means no global cooldown.
        /// </summary>
        public override float Shoot()
        {
            Race_Shade_Spell_Bullet newB = new Race_Shade_Spell_Bullet(this,Globals.RandomFloat(MathHelper.TwoPi),-1,null);
            newB.FinalizeSetup();
            bullets.Add(newB);
            return 0;
        }
    }    
}
