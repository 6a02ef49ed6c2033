/*
 * Shard bullet that spawns at a given origin, plays its spell's fire sound and tumbles with a
 * random spin while drawing the spell's first texture. Its duration is spell component 1 times the
 * spell's current bullet duration, and its damage is component 0 times the cast's damage modifier.
 * Each update borrows the spell's second trail particle for the base update and then restores the
 * first.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_BrittleBoulder_ShardBullet : Bullet
    {
        private float rotation, rotation_gain;

        public Spell_BrittleBoulder_ShardBullet(Spell spell_source,float direction_radians, Vector2 origin, int unique_id_override, SpellCastData cast_data)
            : base(123, unique_id_override, spell_source, cast_data)
		{
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);

				body.Position = origin;

            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            // 6.2831855 is 2π, a full turn, so the start angle can be any direction; subtracting
            // 0.4 from the spin lets shards turn either way.
            rotation = Globals.RandomFloat(6.2831855f);
            rotation_gain = Globals.RandomFloat(0.8f) - 0.4f;
        }

        public override float GetCurrentBulletDuration()
        {
            // Component 1 acts as a multiplier; for example, 0.5 × 4 gives 2.
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }

        public override float GetCurrentBulletDamage()
        { 
            return GetComponent(spell_source,0) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            rotation += rotation_gain;

            //switch the particles for the trail
            int placeHolder = spell_source.particle_trail;
            spell_source.particle_trail = spell_source.particle_trail2;
            base.Update(time);
            spell_source.particle_trail = placeHolder;

        }

        public override void Draw(RunersTime time)
        {
            // Skips drawing once the body is gone or the bullet is marked for destruction or
            // removal.
            if (body == null || destroy_me || remove_me) return;

			// Each shard begins and ends its own batch with the camera transform, so Draw must not
			// be called while that SpriteBatch is already begun.
			screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

            screen_source.ScreenManager.SpriteBatch.Draw(
                spell_source.texture1,
                MyPositionInPixels,
                null,
                Color.White,
                rotation,
                new Vector2(spell_source.texture1.Width/2,spell_source.texture1.Height/2),
                1.0f,
                SpriteEffects.None,
                0);
			screen_source.ScreenManager.SpriteBatch.End();
		}
	}
}
