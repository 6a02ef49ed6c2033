/*
 * Fires the light snare projectile. It creates a Cat3 body, positions and aims it by the given
 * angle, and plays the fire sound. It lets the body push the level once finalized and attaches the
 * snare buff so each target it hits receives it.
 */
namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Light_Snare_Bullet : Bullet
    {
        public Spell_FallenPaladins_Light_Snare_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(275, unique_id_override, source, cast_data)
        {
            // Create the body
            this.CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);

            this.SetBodyPosition();
            this.SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);


            // Allow ourselves to physically affect the level
            this.apply_force_when_finalized = true;


            // AppliesOnHit buffs
            this.applies_on_hit.Add(new Buffs.Spell_FallenPaladins_Light_Snare_Bullet_Buff(this));
        }

    }
}
