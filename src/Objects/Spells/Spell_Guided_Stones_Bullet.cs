/*
 * Defines a homing stone bullet that spins visually and is nudged each update toward a nearby
 * target. Targets are enemies or the player depending on the shooter's category, plus
 * destructibles. Damage comes from component 0 times the cast's damage modifier, and homing
 * strength from component 1.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_Guided_Stones_Bullet : Bullet
    {
        /// <summary>
        /// The rotation value is visual only: it feeds the sprite angle in Draw and never touches
        /// the physics body.
        /// </summary>
        private float rotation = 0.0f;
        private float rotation_gain = 0.0f;
        private float homing_force = 1.0f;

        public Spell_Guided_Stones_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(53, unique_id_override, source, cast_data)
	    {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            this.apply_force_when_finalized = true;
            // The random spin per update is shifted down by 0.15, so the spin can be negative or
            // positive and stones turn either way.
            this.rotation_gain = Globals.RandomFloat(0.3f) - 0.15f;
            homing_force = GetComponent(spell_source, 1);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Draw(RunersTime time)
        {
            // Drawing is skipped once the bullet has lost its body or is flagged to be destroyed
            // or removed.
            if (this.body != null && destroy_me == false && remove_me == false)
            {
                // Each stone opens and closes its own sprite batch with the camera view transform,
                // so it is drawn in world space.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 1, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
            {
                rotation += rotation_gain;
                // A shooter in Cat2 makes enemies the targets; any other shooter targets the
                // player. Destructibles are targets either way.
                Updatable target = screen_source.current_room.TargetUpdatable(this.body.Position, 5, null, false, shooter_category == Category.Cat2 ? UpdatableType.Enemy : UpdatableType.Player, UpdatableType.Destructible);
                if (target != null && target.body != null)
                {
                    // The homing push is base bullet speed over 40, times component 1. With speed
                    // 20 and component 2, that is 1 per update.
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position, target.body.Position), (base_bullet_speed / 40f) * homing_force);
                }
            }
        }
    }
}
