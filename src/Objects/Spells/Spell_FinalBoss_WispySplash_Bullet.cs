/*
 * Bullet that wobbles in flight. Besides its launch force, every update pushes it with a sideways
 * force whose direction keeps changing. FinalizeSetup aims that force opposite the flight
 * direction, turned by a random angle minus a quarter pi. Every .3 on the timer, Update reverses
 * the force, turns it by a new random angle, and raises its strength by .03.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_WispySplash_Bullet : Bullet
    {
        //Your Float goes Here.
        Vector2 force_direction;
        float force_multiplier = .2f;
        TimeSpan force_direction_timer = TimeSpan.Zero;

        //But if you need custom data defined beforehand(like a float
        // or something I mean) it would go HERE. But, like, you really shouldn't
        // need that. Let's hope.
        public Spell_FinalBoss_WispySplash_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(374, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire,
                spell_source.s_fire_volume, spell_source.s_fire_cooldown);
           LoadLight(screen_source, screen_source.mLightTexture, 10f, Color.White, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);
            apply_force_when_finalized = true;
        }

        public override void FinalizeSetup()
        {
            // Set here rather than in the constructor, so it uses the direction already set by
            // SetDirectionRotationStandard; base.FinalizeSetup runs afterwards.
            force_direction = -this.direction;
            UberLibrary.uber_Misc.RotateDirectionVector(ref force_direction, Globals.RandomFloat(UberLibrary.uber_Misc.PiOver2) - ((float)Math.PI / 4));
 	        base.FinalizeSetup();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The force is base_bullet_speed times the multiplier. At .2 with a base speed of 10
            // the push is 2, and it rises to 2.3 after the first flip.
            ApplyForce(force_direction, base_bullet_speed * force_multiplier);
            if (UberLibrary.uber_Misc.has_time_expired(.3f, force_direction_timer, time))
            {
                force_direction_timer = time.gameTime;
                // Reversing before the new turn makes the push swing back and forth across the
                // path instead of drifting to one side.
                force_direction = -force_direction;
                UberLibrary.uber_Misc.RotateDirectionVector(ref force_direction, Globals.RandomFloat(UberLibrary.uber_Misc.PiOver2) - ((float)Math.PI / 4));
                force_multiplier += .03f;
            }
        }
    }
}
