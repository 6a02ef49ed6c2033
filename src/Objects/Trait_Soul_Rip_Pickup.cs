/*
 * Health pickup that heals a player by a fixed amount on contact. The constructor stores the
 * amount and sets up a light and a texture manager. CreatePhysicalObject then builds the body,
 * counts the pickup in the room's num_healthpack and loads its sparkle, sounds and four-frame
 * animation; Die removes it from the count. Update emits a sparkle every 3 s and advances the
 * animation, and Draw renders the current frame at the body.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
namespace Runers.Objects
{
    public class Trait_Soul_Rip_Pickup : Pickup
    {
        public int glow_particle;

        private uber_TextureManager utm;

        private float health;

        public Trait_Soul_Rip_Pickup(PhysicsGameScreen source, int unique_id_override, float healthGain)
            : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            // screen_source must be set before LoadLight, which reads its light texture.
            screen_source = source;
            health = healthGain;
            LoadLight(screen_source, screen_source.mLightTexture, 7.0f, Color.White, 2f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);
            utm = new uber_TextureManager();
        }
        public override void CreatePhysicalObject(Vector2 position)
        {
            // Without a screen nothing is created, the room count is not raised and the animation
            // stays unregistered.
            if (screen_source != null)
            {
                base.CreatePhysicalObject(position);

                // Balanced by the single decrement in Die.
                screen_source.current_room.num_healthpack++;

                pickup_sparkle = screen_source.RegisterPEMParticle("particles/xml/pickup_sparkle", ParticleDepth.OverObjects);
                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/knife_grab");

                screen_source.PlaySEMSoundEffect(body.Position, screen_source.RegisterSEMSoundEffect("sfx/spells/knife_explode"), 0.05f, 1);

                // Four 16 by 16 frames in one row, played at speed 0.1 as standard animation 0.
                utm.RegisterAnimation(screen_source.ScreenManager, "UI/health_pickup_soul_rip", 16, 16, 4, 1, new Point[] {new Point(0, 0),
                        new Point(1, 0), new Point(2, 0), new Point(3, 0)});
                utm.SetSpeed(0, 0.1f);
                utm.SetStandardAnimation(0);
                if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Tutorial)
                {
                    // Tutorial screens get a second LoadLight call with 50 in place of 7.
                    LoadLight(screen_source, screen_source.mLightTexture, 50.0f, Color.White, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);

                }
            }

        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Only Cat2 bodies whose UserData is a Player are healed; other bodies go straight to
            // the base handling.
            if (b.Body.CollisionCategories == Category.Cat2)
            {
                Player p = b.Body.UserData as Player;

                if (p != null)
                {
                    // A player already at full health leaves the pickup in place, and the method
                    // returns false without consulting the base handler.
                    if (p.current_hp >= p.max_hp) return false;

                    float heal = health;
                    p.current_hp += heal;

                    // Clamps any overshoot: healing 10 at 95 of 100 gives 105, which is stored as
                    // 100.
                    if (p.current_hp > p.max_hp)
                        p.current_hp = p.max_hp;

                    GrabSoundAndText(p);

                    Die();
                }
            }

            // The pickup physically collides with walls, other pickups and Cat7 bodies, as every
            // pickup does; everything else passes through.
            return base.CollisionEvent(a, b, c);
        }

        public override void GrabSoundAndText(Updatable picker)
        {
            // The status text shows no number, only the health label and a plus sign.
            picker.CreateStatusText(GameText.StringHealth + " +", Color.GreenYellow, Color.LawnGreen);
            screen_source.PlaySEMSoundEffect(body.Position, s_pickup, 0.05f, 0);
        }

        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                if (uber_Misc.has_time_expired(3.0f, last_sparkle_time, time))
                {
                    screen_source.TriggerPEMParticle(pickup_sparkle, MyPositionInPixels + new Vector2(3, -3));
                    last_sparkle_time = time.gameTime;
                }
            }
            // The animation advances even when there is no body.
            utm.Update();
            base.Update(time);
        }

        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, Color.White, body.Rotation, SpriteEffects.None, 0, 1f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Die()
        {
            // Once the pickup is flagged for removal, a repeated Die leaves num_healthpack alone,
            // so the count drops only once.
            if (!remove_me)
            {
                screen_source.current_room.num_healthpack--;
                base.Die();
            }
        }

    }
}
