/*
 * Shard bullet placed at a given origin and not at the default body position. Each shard plays the
 * spell's fire sound where it spawns. Its damage is spell component 0 scaled by the cast's base
 * damage modifier.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_CosmicStar_ShardBullet : Bullet
    {
        public Spell_CosmicStar_ShardBullet(Spell spell_source, float direction_radians, Vector2 origin, int unique_id_override, SpellCastData cast_data)
            : base(159, unique_id_override, spell_source, cast_data)
        {

            CreateStandardBody(Category.Cat3);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            // Sound plays per shard, at the shard's own position, with the spell's fire volume and
            // cooldown.
            screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            this.apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // For example, a component of 5 with a modifier of 2 gives 10.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
