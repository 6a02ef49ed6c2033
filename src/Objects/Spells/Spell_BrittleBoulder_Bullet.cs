/*
 * Fires a boulder bullet that sheds its shards over time. The constructor takes the shard count
 * from spell component 2 and sizes the body from it. Update breaks off one
 * Spell_BrittleBoulder_ShardBullet at random intervals, shrinking the body and sprite, and the
 * boulder dies when no shards are left. Shards are added to the spell's bullet list and share this
 * bullet's cast data.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_BrittleBoulder_Bullet : Bullet
    {
        int num_shards = 5;
        float next_shard_break;
        TimeSpan last_shard_break = TimeSpan.Zero;
        int original_shrads;
        float size_multiplier = 1.0f;

        public Spell_BrittleBoulder_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(122, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            size_multiplier = spell_cast_data.bullet_size;
            original_shrads = uber_Misc.Round(GetComponent(spell_source, 2));
            num_shards = original_shrads;
            // The delay to the next break is 0.1 plus RandomFloat(0.4), and it is drawn again
            // after every break.
            next_shard_break = Globals.RandomFloat(0.4f) + 0.1f;
            ((CircleShape)body.FixtureList[0].Shape).Radius = num_shards * 0.2f * size_multiplier;
            body.Position = body.Position;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me && body != null)
            {
                if (num_shards > 0)
                {
                    if (uber_Misc.has_time_expired(next_shard_break, last_shard_break, time))
                    {
                        next_shard_break = Globals.RandomFloat(0.4f) + 0.1f;
                        last_shard_break = time.gameTime;
                        var num = new Spell_BrittleBoulder_ShardBullet(spell_source, Globals.RandomFloat(MathHelper.TwoPi), body.Position, unique_instance_id, spell_cast_data);
                        num.FinalizeSetup();
                        spell_source.bullets.Add(num);
                        num_shards--;
                        // Dies on the break that sheds the last shard, before the radius would be
                        // set to zero.
                        if (num_shards <= 0)
                        {
                            Die(true);
                            return;
                        }
                        ((CircleShape)body.FixtureList[0].Shape).Radius = num_shards * 0.2f * size_multiplier;
                        body.Position = body.Position;
                        // Scale is the original count over component 2's value at 0, times the
                        // fraction of shards left, times bullet_size; with 5 original shards, a
                        // base value of 5, 3 shards left and size 1, scale is 1 × 0.6 × 1 = 0.6,
                        // and the radius drops to 0.6.
                        visual_scale = (original_shrads / spell_source.spell_data.component_data[2].calculation_function(0)) * ((float)num_shards / (float)original_shrads) * size_multiplier;
                    }
                }
            }
        }
    }
}
