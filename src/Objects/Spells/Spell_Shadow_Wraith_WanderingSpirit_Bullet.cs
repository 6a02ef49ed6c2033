/*
 * Defines the wandering spirit bullet, bullet slot 298. It carries an on-hit buff, plays its
 * spell's fire sound at creation and draws a three-frame animation at half alpha. Collisions with
 * a sibling spirit from the same caster clear its path points. The next Update then sees an empty
 * path and resets the body's motion. Victims not in Cat9 take a hit and kill the bullet, and walls
 * kill it too.
 */
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;
using Runers.Objects.Spells;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_WanderingSpirit_Bullet: Bullet
    {
        uber_TextureManager utm;

        public Spell_Shadow_Wraith_WanderingSpirit_Bullet(Spell spell_source, Vector2 target, int unique_id_override, SpellCastData cast_data)
            :base(298, unique_id_override, spell_source, cast_data)
        {
            // The buff is added to applies_on_hit before the body exists, so it is already in
            // place when this bullet hits something.
            applies_on_hit.Add(new Spell_Shadow_Wraith_WanderingSpirit_Bullet_Buff(this));

           
            CreateStandardBody(Category.Cat11);

            SetBodyPosition();


            // The sound uses the source spell's fire sound, volume and cooldown, so Setup must
            // have registered s_fire on that spell.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);


            #region Texture Manager

            utm = new uber_TextureManager();
            // Three 32 by 32 frames laid out in one row, played in the order (0,0), (1,0), (2,0).
            utm.RegisterAnimation(screen_source.ScreenManager,                   
                    "SpellSprites/" + "wandering_spirit",
                    32,
                    32,
                    3,
                    1,
                    new Point[]{new Point(0,0),new Point(1,0),new Point(2,0)}
                    );
        

           utm.SetSpeed(0, 0.1f);
           

           utm.SetStandardAnimation(0);

            
            
            #endregion

        }

     

        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
            
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // ApplyAlpha(128) draws the sprite at about half opacity, since 128 is roughly
                // half of the 255 maximum.
                utm.Draw(
                    screen_source.ScreenManager.SpriteBatch,
                     MyPositionInPixels,
                     null,
                     Color.White.ApplyAlpha(128),
                    0f,
                    SpriteEffects.None,
                    0f,
                    1f);
                screen_source.ScreenManager.SpriteBatch.End();


                
            }
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            //--Collision code begin--
            Updatable aa = (b.Body.UserData as Updatable);

            // Fixtures whose body has no Updatable as UserData are ignored, and the contact is
            // cancelled.
            if (aa == null)
            {
                return false;
            }

            if (aa.updatable_type == UpdatableType.Bullet)
            {


                // A sibling is a bullet with the same unique_object_id whose spell has the same
                // owner. For a sibling, the path is cleared and true keeps the physical contact,
                // so the two spirits push against each other.
                if (aa.unique_object_id == unique_object_id &&
                    (aa as Spell_Shadow_Wraith_WanderingSpirit_Bullet).spell_source.owner == spell_source.owner)
                {
                    path_points.Clear();
                    
                    return true;
                    
                    
                }
            }
            //Collision against victims
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Victims in Cat9 pass the victim check but are neither hit nor kill the bullet.
                if (!FixtureInCategories(b, Category.Cat9))
                {
                    aa.OnHit(this);
                    Die(false);
                    
                }



            }

            //Collision check against walls.
            if (StandardBulletCollisionWallCheck(b))
            {
                // Every other outcome returns false, which cancels the Farseer contact.
                Die(false);
            }
            return false;
            //--Collision code end--

        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            utm.Update();

            // An empty path on a live body, for example after a sibling collision cleared it,
            // resets the body's dynamics so the spirit stops moving.
            if(body != null && !remove_me && path_points.Count == 0 )
            {
                body.ResetDynamics();
                
            }
        }

       
    }
}
