/*
 * Wandering spirit projectile: a Cat11 bullet built with 139 passed to the Bullet base, placed at
 * its caster's body and drawn as a half-transparent three-frame animation. Its damage, speed and
 * duration come from spell components 0, 1 and 2, scaled by cast data or by the spell's duration.
 * On contact it calls OnHit on any victim outside Cat9 and dies, and it also dies on walls. When
 * it meets another spirit from the same owner it clears its path points instead. After that,
 * Update clears its velocity and forces every frame for as long as the path stays empty.
 */
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_WanderingSpirit_Bullet : Bullet
    {
        /// <summary>
        /// Per-instance animation state, advanced in Update and drawn in Draw.
        /// </summary>
        uber_TextureManager utm;

        public Spell_WanderingSpirit_Bullet(Spell spell_source, Vector2 target, int unique_id_override, SpellCastData cast_data)
            : base(139, unique_id_override, spell_source, cast_data)
        {
            // The body must exist before SetBodyPosition and the fire sound, which both read it.
            this.CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            this.SetBodyPosition();
            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
            utm = new uber_TextureManager();
            // Three 32x32 frames from row 0 of the sheet. The speed 0.1 is set on animation 0,
            // which is also made the standard animation.
            utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/wandering_spirit", 32, 32, 3, 1, new Point[]{
                new Point(0,0),
                new Point(1,0),                
                new Point(2,0)});
            utm.SetSpeed(0, 0.1f);
            utm.SetStandardAnimation(0);
        }

        public override float GetCurrentBulletDamage()
        {
            return this.GetComponent(this.spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletSpeed()
        {
            return this.GetComponent(this.spell_source, 1) * this.spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletDuration()
        {
            // Duration scales the spell's own bullet duration by component 2 rather than by a
            // cast-data factor.
            return this.GetComponent(this.spell_source, 2) * this.spell_source.GetCurrentBulletDuration();
        }

        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                // Each spirit opens and closes its own SpriteBatch pass with the camera transform,
                // and draws at alpha 128 for half transparency.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred,
                    null, null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));
                utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, uber_Misc.ApplyAlpha(Color.White, 128), 0.0f, SpriteEffects.None, 0.0f, 1.0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            Updatable u = b.Body.UserData as Updatable;
            if (u == null)
            {
                return false;
            }

            if (u.updatable_type == UpdatableType.Bullet)
            {
                // A bullet with the same object id is treated as another spirit. Meeting one from
                // the same owner clears this spirit's path and skips the hit checks, and returning
                // true keeps that contact.
                if (u.unique_object_id == this.unique_object_id)
                {
                    //this bullet hit another of its kind within its ranged, make it immediately come back
                    Spell_WanderingSpirit_Bullet sws = u as Spell_WanderingSpirit_Bullet;
                    if (sws.spell_source.owner == this.spell_source.owner)
                    {
                        path_points.Clear();
                        return true;
                    }
                }
            }

            if (StandardBulletCollisionVictimCheck(b))
            {
                // Victims in Cat9 are neither hit nor end the spirit; any other accepted victim
                // gets OnHit and the spirit dies.
                if(!FixtureInCategories(b, new FarseerPhysics.Dynamics.Category[]{
                    FarseerPhysics.Dynamics.Category.Cat9})
                   )
                {
                    //normal enemies
                    u.OnHit(this);
                    this.Die(false);
                }
            }

            if (this.StandardBulletCollisionWallCheck(b, false))
            {
                this.Die(false);
            }

            // Every contact that reaches this point returns false, which disables it in the
            // physics step.
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            utm.Update();
            if (body != null)            
            {
                if (remove_me == false)
                {
                    // With no path points left, the body's velocity and forces are cleared every
                    // frame, which holds it still.
                    if (path_points.Count == 0)
                    {
                        body.ResetDynamics();
                    }
                }
            }
        }
    }
}
