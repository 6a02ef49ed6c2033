/*
 * Drives the moving part of the Ice Bomb explosion: a Cat11 bullet launched from the given origin
 * along the given angle with a bright white light. As it flies it drops a
 * Spell_Ice_Bomb_Explosion_BuffPlacer at its current position on a short timer. Hits go through
 * the base collision handling without the hit sound.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Ice_Bomb_Bullet_Explosion_Bullet : Bullet
    {
        /// <summary>
        /// Game time of the most recent placer drop; it starts at zero, so the first interval is
        /// measured from the start of game time.
        /// </summary>
        TimeSpan last_lay_time = TimeSpan.Zero;

        public Spell_Ice_Bomb_Bullet_Explosion_Bullet(Spell source, Vector2 origin, float direction_radians,  int unique_id_override, SpellCastData cast_data) :
            base(334, unique_id_override, source, cast_data)
        {
            this.CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            this.body.Position = origin;
            this.SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            LoadLight(screen_source, screen_source.mLightTexture, 13f, Color.White, 5.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true);
            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return base.CollisionEventNoSoundOnHit(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Once base.Update has marked the bullet for removal, no more placers are dropped.
            if (remove_me)
            {
                return;
            }
            // At most one placer per 0.047 seconds, which is about 21 per second of flight.
            if (uber_Misc.has_time_expired(0.047f, last_lay_time, time))
            {
                last_lay_time = time.gameTime;
                Spell_Ice_Bomb_Explosion_BuffPlacer bomb = new Spell_Ice_Bomb_Explosion_BuffPlacer(spell_source, body.Position, -1, spell_cast_data);
                // Each placer is finalized before it joins the screen's object list. It shares
                // this spell's cast data and gets -1 as its id override.
                bomb.FinalizeSetup();
                screen_source.objects.Add(bomb);
            }
        }
    }
}
