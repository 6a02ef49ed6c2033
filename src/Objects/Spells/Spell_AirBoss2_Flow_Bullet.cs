/*
 * Fires a bullet drawn with one of four textures from its spell, picked at random, that spins at a
 * random rate. The constructor places the body at origin, sets direction and light, and picks the
 * texture, start angle and spin rate. Update adds rot_gain to the angle each step, and Draw
 * renders the texture around its center at that angle. On contact with an active victim that
 * passes the standard check, the bullet hits it and then dies, so it hits once.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Flow_Bullet:Bullet
    {
        private Texture2D my_tex;
        private float rot;
        /// <summary>
        /// Spin added per update; the constructor replaces the 0.5 with a random value between −0.1
        /// and 0.1, so the spin runs either way.
        /// </summary>
        private float rot_gain = 0.5f;

        public Spell_AirBoss2_Flow_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(355, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.White, 2, 1.3f,
                Krypton.Lights.ShadowType.Occluded,
                true, true);
            apply_force_when_finalized = true;
            handles_room_bounds = false;
            use_particle_trail = false;

            // Cases 0 to 2 pick the first three textures and any other result picks the fourth;
            // the casts require that the source spell is a Spell_AirBoss2_Flow, or an
            // InvalidCastException is thrown.
            switch (Globals.RandomInt(4))
            {
                case 0:
                    my_tex = ((Spell_AirBoss2_Flow)spell_source).texture1;
                    break;
                case 1:
                    my_tex = ((Spell_AirBoss2_Flow)spell_source).texture2;
                    break;
                case 2:
                    my_tex = ((Spell_AirBoss2_Flow)spell_source).texture3;
                    break;
                default:
                    my_tex = ((Spell_AirBoss2_Flow)spell_source).texture4;
                    break;
            }
            // The start angle is random over a full turn of 2π radians.
            rot = Globals.RandomFloat(6.2831855f);
            rot_gain = Globals.RandomFloatBetween(-0.1f, 0.1f);
        }


        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable up = (Updatable)b.Body.UserData;
                // Only active victims are hit; the bullet dies right after the first such hit.
                if (up.active == Enums.ActiveState.Active)
                {
                    up.OnHit(this);

                    Die(false);
                }
            }
            // The method returns false in every case.
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            rot += rot_gain;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The texture is centered on the bullet using integer halves of its size and drawn
                // at 0.7 of visual_scale.
                screen_source.ScreenManager.SpriteBatch.Draw(my_tex, MyPositionInPixels,
                    null, Color.White,
                    rot,
                    new Vector2(my_tex.Width / 2, my_tex.Height / 2), visual_scale * 0.7f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
