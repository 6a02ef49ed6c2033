/*
 * Defines a bullet that, on each update, picks one potential entity victim within tele_range of
 * itself and moves that victim onto its own position. It plays a sound each time it does so. A
 * wall contact or any Cat9 fixture ends it without a hit. A victim contact calls the victim's
 * OnHit and then ends it. Its lifetime is component 2 scaled by the spell's bullet duration, and
 * the pull range is component 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_DarkCalling_Bullet : Bullet
    {
        public Spell_DarkCalling_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(96, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            tele_range = GetComponent(spell_source, 1);
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
        }

        float tele_range;

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {

            // Walls and Cat9 fixtures are checked before victims, so a fixture that passes both
            // checks ends the bullet without dealing a hit.
            if (StandardBulletCollisionWallCheck(b, false) || FixtureInCategories(b, Category.Cat9))
            {
                Die(false);
                return true;
            }
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;
                victim.OnHit(this);
                Die(false);
                return true;
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            // base.Update runs first, so a bullet flagged for removal during that update skips the
            // pull.
            base.Update(time);
            if (!remove_me)
            {
                // TargetUpdatable returns a single updatable or null, so at most one victim is
                // pulled per update.
                Updatable nearby = screen_source.current_room.TargetUpdatable(body.Position, tele_range, null, false, GetPotentialEntityVictimTypes());

                if (nearby != null)
                {
                    // move effects for body repoisition
                    nearby.body.Position = body.Position;

                    // Uses a fixed volume of 0.21 instead of the spell's explode volume field.
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode2, .21f, spell_source.s_explode_cooldown);

                }
            }
        }

    }
}
