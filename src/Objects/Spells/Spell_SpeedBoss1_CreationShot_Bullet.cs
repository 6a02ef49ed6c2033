using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
namespace Runers.Objects.Spells
{
    /// <summary>
    /// Bullet that appears at a random spot around its caster and flies at a fixed target point.
    /// </summary>
    class Spell_SpeedBoss1_CreationShot_Bullet : Bullet
    {
        public Spell_SpeedBoss1_CreationShot_Bullet(Spell spell_source, Vector2 target, int unique_id_override, SpellCastData cast_data) : base(259, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            float range = GetComponent(spell_source, 1); //Get what point the bullets spawn within
            // With Comp_Number2 at 2, the bullet spawns anywhere within 2 units of the caster's
            // centre.
            body.Position = uber_Misc.RandomPointInCircle(spell_source.owner.body.Position, range); //Set our position randomly nearby the caster according to our good friend the comp_number2

            // The direction is worked out from the randomised spawn point, so bullets from
            // different spots still meet at the target.
            direction = uber_Misc.GetVectorToVector(body.Position, target); //Grab the direction to the target
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, 
                spell_source.s_fire_cooldown); //Play the noise!

            // Force is held back until FinalizeSetup, after the rotation below has been set from
            // this direction.
            apply_force_when_finalized = true;
        }

        public override void FinalizeSetup()
        {
            body.Rotation = uber_Misc.GetRadiansBetweenPoints(body.Position, body.Position + direction);
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels, visual_scale);

            base.FinalizeSetup();
        }

        public override float GetCurrentBulletDamage()
        {
            // The damage is read fresh on every call, so a change to the spell's component value
            // affects bullets already in flight.
            return (GetComponent(spell_source, 0)* spell_cast_data.base_damage_modifier);
        }
    }
}
