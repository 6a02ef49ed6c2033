/*
 * Defines an area blast centred on the caster's body rather than on a moving bullet. The
 * constructor plays the fire sound at the owner's position and queues a debuff to apply on hit.
 * After base setup, FinalizeSetup performs the area hit over all potential victim types within
 * current_bullet_size, then triggers an explosion particle at the owner.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_Shifting_Sands_Bullet : Bullet
    {
        public Spell_ChaoticOne_Shifting_Sands_Bullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base((int)Enums.MasterBulletList.ChaoticOneShiftingSandsBullet, unique_id_override, source, cast_data)
        {
            // Play the AOE sound
            screen_source.PlaySEMSoundEffect(spell_source.owner.body.Position, spell_source.s_fire,
                spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // Add the post-effect debuff: Separation
            applies_on_hit.Add(new Spell_ChaoticOne_Shifting_Sands_Debuff(this));
        }

        /// <summary>
        /// Each target found by uber_Misc.AOEHit is handed to AOEHit below, which calls that
        /// target's OnHit with this bullet.
        /// </summary>
        public override void FinalizeSetup()
        {
            base.FinalizeSetup();

            // Do the AOE
            uber_Misc.AOEHit(screen_source, this, spell_source.owner.body.Position, current_bullet_size, AOEHit,
                    GetPotentialAllVictimTypes());

            // Add a nice visual explosion
            screen_source.TriggerPEMParticle(spell_source.particle_explosion, spell_source.owner.MyPositionInPixels, visual_scale);
        }

        /// <summary>
        /// Called on AOE attacks.
        /// </summary>
        /// <param name="target">The AOE target.</param>
        public void AOEHit(Updatable source, Updatable target)
        {
            // Hit it!
            target.OnHit(this);

            if (target.remove_me == false && target.body != null)
            {
                Vector2 angle = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, target.body.Position);
            }
        }
    }
}
