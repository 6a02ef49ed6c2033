/*
 * Wild spirit projectile. It spawns at a given origin, carries a Wild Spirit buff tagged with its
 * own id and draws its own half-transparent three-frame animation. A non-destructible victim takes
 * the hit, and the spirit dies if OnHit returns true. A Cat9 fixture, the category
 * Destructible_Wood uses, is hit through the second check, which also ends the spirit. Collisions
 * always return false.
 */
using System.Linq;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects.Spells
{
    class Spell_WildSpirit_Bullet : Bullet
    {
        UberLibrary.uber_TextureManager utm;

        public Spell_WildSpirit_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.WildSpiritBullet, unique_id_override, source, cast_data)
        {
            // The buff gets the cast data, and then the bullet's id through bullet_id.
            applies_on_hit.Add(new Spell_WildSpirit_Buff(this, spell_cast_data));
            (applies_on_hit[0] as Spell_WildSpirit_Buff).bullet_id = unique_instance_id;

            CreateStandardBody(Category.Cat11);
            // Placed at the given origin instead of through SetBodyPosition, so the caller chooses
            // where it spawns.
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            utm = new uber_TextureManager();
            // Three frames taken from row 0 of the sprite sheet, at 32 by 32 each.
            utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/wild_spirit", 32, 32, 3, 1, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });

            // Frame speed 0.1 and half scale apply to animation index 0, which is also set as the
            // standard animation.
            utm.SetSpeed(0, .1f);
            utm.SetScale(0, .5f);
            utm.SetStandardAnimation(0);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheckNonDestructible(b))
            {
                Entity entity = b.Body.UserData as Entity;
                
                // Die runs only when OnHit returns true; otherwise the spirit keeps flying.
                if (entity.OnHit(this))
                {
                    Die();
                }
            }

            if (FixtureInCategories(b, Category.Cat1, Category.All, Category.Cat9))
            {
                // Cat9 bodies are destructibles and get OnHit before the spirit dies.
                if (FixtureInCategories(b, Category.Cat9)) { (b.Body.UserData as Updatable).OnHit(this); }
                Die();
            }

            return false;
        }

        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                // Opens and closes its own batch with the camera transform, so drawing needs no
                // batch already open.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // An alpha of 128 on the 0–255 scale draws the sprite at about half opacity.
                utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, uber_Misc.ApplyAlpha(Color.White, 128), 0, SpriteEffects.None, 0, 1);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
