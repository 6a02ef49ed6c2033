/*
 * A lava projectile that sprays flames while it flies. On each update while it lives and has a
 * body, the goo spawns a Spell_Lava_Goo_Flame_Bullet at its current position. It advances the
 * flame angle by 0.1 each time, so successive flames sweep round. Each flame is a rectangular body
 * offset half its size from the goo's position along its direction. The flame's FinalizeSetup aims
 * and sizes the shared trail2 emitters before triggering one burst. Flames call OnHit on victims,
 * and their collision handler returns false in every case.
 */
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Krypton;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using UberLibrary;
using System;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_Lava_Goo_Bullet : Bullet
    {
        /// <summary>
        /// Angle in radians for the next flame. At +0.1 per update it completes a full turn after
        /// about 63 flames.
        /// </summary>
        float flame_dir = 0;

        TimeSpan last_flame_time = TimeSpan.Zero;

        public Spell_Lava_Goo_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(315, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);

            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 1f, 1.3f, ShadowType.Illuminated, true, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Collisions go through the shared no-hit-sound handler.
            return CollisionEventNoSoundOnHit(a,b,c);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!remove_me && body != null)
            {
                // One flame is spawned per update, so the spray rate follows the update rate.
                last_flame_time = time.gameTime;
                Spell_Lava_Goo_Flame_Bullet slgfb = new Spell_Lava_Goo_Flame_Bullet(spell_source, body.Position, flame_dir,-1, spell_cast_data);
                slgfb.FinalizeSetup();
                spell_source.bullets.Add(slgfb);

                flame_dir += 0.1f;
            }
        }
    }


    class Spell_Lava_Goo_Flame_Bullet : Bullet
    {
        float rot = 0;
        Vector2 origin = Vector2.Zero;

        public Spell_Lava_Goo_Flame_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(324, unique_id_override, source, cast_data)
        {
            // Farseer rectangle with width current_bullet_size, height 1 and density 1. It is made
            // dynamic with category 11, and UserData points back to this bullet.
            body = FarseerPhysics.Factories.BodyFactory.CreateRectangle(screen_source.World, current_bullet_size, 1f, 1);
            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;

            SetDirectionRotationStandard(direction_radians);

            this.origin = origin;
            // The angle is kept so FinalizeSetup can aim the line emitters.
            rot = direction_radians;

            Vector2 pos = origin + Vector2.Multiply(direction,5);

            // The trail is turned off because the flame shows itself through the trail2 burst
            // triggered in FinalizeSetup.
            use_particle_trail = false;
        }

        public override void FinalizeSetup()
        {
            // Position is set first so the burst below fires at the flame's final place.
            SetFlamePosition();

            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[0] as LineEmitter).Angle = rot;
            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[1] as LineEmitter).Angle = rot;
            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[2] as LineEmitter).Angle = rot;

            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[0] as LineEmitter).Length = 24 * current_bullet_size;
            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[1] as LineEmitter).Length = 24 * current_bullet_size;
            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[2] as LineEmitter).Length = 24 * current_bullet_size;

            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[0] as LineEmitter).ReleaseQuantity = uber_Misc.Round(current_bullet_size * 2.8f);
            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[1] as LineEmitter).ReleaseQuantity = uber_Misc.Round(current_bullet_size * 2.8f);
            (screen_source.GetPEMEmitter(spell_source.particle_trail2)[2] as LineEmitter).ReleaseQuantity = uber_Misc.Round(current_bullet_size * 1.8f);

            // The three trail2 emitters belong to the particle id, not to this flame, so each
            // flame overwrites their angle, length and quantity just before its own burst. Example
            // with bullet size 2: each length is 48, and the release quantities are Round(5.6),
            // Round(5.6) and Round(3.6).
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);

            base.FinalizeSetup();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // A victim receives OnHit. Both branches return false.
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                return false;
            }
            return false;
        }

        void SetFlamePosition()
        {
            Vector2 pos = origin;
            // The body centre is half the size out from origin. Example: origin (3, 4), direction
            // (1, 0) and size 2 give (4, 4).
            pos.X = pos.X + (direction.X * current_bullet_size / 2);
            pos.Y = pos.Y + (direction.Y * current_bullet_size / 2);
            body.Position = pos;
            body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, direction);
        }

        public override void Die(bool expired)
        {
            if (remove_me)
            {
                return;
            }

            // remove_me is set first so repeat calls return early. The collision category is
            // cleared before the body is cleaned up.
            remove_me = true;
            body.CollisionCategories = Category.None;
            CleanBody();
        }
    }
}
