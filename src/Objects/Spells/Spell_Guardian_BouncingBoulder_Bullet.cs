using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;
namespace Runers.Objects.Spells
{
    /// <summary>
    /// Boulder that shatters into ten small fragment bullets when it dies without expiring.
    /// </summary>
    class Spell_Guardian_BouncingBoulder_Bullet : Bullet
    {
        public Spell_Guardian_BouncingBoulder_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(264, unique_id_override, source, cast_data)
        {
            //any buffs that are applied when this bullet hits it's target
            applies_on_hit.Add(new Spell_Guardian_BouncingBoulder_Buff(this));

            //setup the physics
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            //Play out sound
            screen_source.PlaySEMSoundEffect(body.Position,
                    spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        //Handles removing this bullet, use with caution, can be deadly, has many secondary effects
        public override void Die(bool expired)
        {
            // Die can be reached more than once, and this return keeps the fragments from spawning
            // twice.
            if (remove_me) { return; }
            //spawn little rocks
            if (!expired)
            {
                // Fragments spawn only on impact, not when the boulder times out. Each one takes a
                // random direction from 0 to 6.28318548 radians (a full turn).
                for (int i = 0; i < 10; i++)
                {
                    Spell_Guardian_BouncingBoulder_SmallBullet sb = new Spell_Guardian_BouncingBoulder_SmallBullet(spell_source, body.Position, Globals.RandomFloat(6.28318548f), -1, spell_cast_data);
                    sb.FinalizeSetup();
                    spell_source.bullets.Add(sb);
                }
            }
            // Fragments are created first, while the boulder's body position is still read for
            // their spawn point.
            base.Die(expired);
        }

        
    }
}
