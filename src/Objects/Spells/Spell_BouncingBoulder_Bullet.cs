/*
 * Boulder projectile that carries an on-hit Bouncing Boulder buff, plays its fire sound and is
 * launched by force once finalized. When it dies for any reason other than expiry, it scatters ten
 * small boulder bullets in random directions from just behind its position. These go into the
 * spell's bullet list, and then the base death runs.
 */
using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Objects;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_BouncingBoulder_Bullet : Bullet
    {
        public Spell_BouncingBoulder_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.BouncingBoulderBullet, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_BouncingBoulder_Buff(this));

            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            this.SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override void Die(bool expired)
        {
            // This stops a second Die call on a bullet already flagged for removal from spawning
            // another burst of fragments.
            if (remove_me)
            {
                return;
            }

            if (!expired)
            {
                for (int i = 0; i < 10; i++)
                {
                    // The spawn point sits half a direction vector behind the body. Example: with
                    // direction (1,0) at (4,2), fragments appear at (3.5,2).
                    Vector2 spawnPos = body.Position + (-direction * 0.5f);
                    Spell_BouncingBoulder_SmallBullet b = new Spell_BouncingBoulder_SmallBullet(this.spell_source, spawnPos, Globals.RandomFloat(MathHelper.TwoPi), -1, this.spell_cast_data);

                    // Each fragment is finalized before it joins bullets, in the same order spells
                    // use for freshly built bullets.
                    b.FinalizeSetup();
                    this.spell_source.bullets.Add(b);
                }
            }

            base.Die(expired);
        }
    }
}
