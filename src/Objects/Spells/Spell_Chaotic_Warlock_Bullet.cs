/*
 * Defines a bullet that knocks an opposing target away with a random force, hits it and dies. Cat2
 * and Cat4 act as the two opposing sides and are checked against the shooter's category. Cat9
 * bodies are hit without knockback, and walls end the bullet through the standard wall check.
 */
using System.Collections.Concurrent;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Krypton.Lights;
using Runers.Utilities;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Chaotic_Warlock_Bullet : Bullet
    {
        public Spell_Chaotic_Warlock_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(1, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if ((shooter_category == Category.Cat2 && b.Body.CollisionCategories == (Category.Cat4)) || (shooter_category == Category.Cat4 && b.Body.CollisionCategories == (Category.Cat2)))
            {
                // Each axis gets a magnitude from 900 to 1450 with a random sign, for example 1200
                // and -1000. The values are swapped when the vector is built, which changes
                // nothing because both come from the same range.
                int xfactor = Globals.RandomIntBetween(900, 1450);
                int yfactor = Globals.RandomIntBetween(900, 1450);
                if (Globals.RandomIntBetween(1, 2) == 1) xfactor = -xfactor;
                if (Globals.RandomIntBetween(1, 2) == 1) yfactor = -yfactor;
                b.Body.ApplyForce(new Vector2(yfactor, xfactor), b.Body.Position);
                (b.Body.UserData as Updatable).OnHit(this);
                Die(false);
                return false;
            }
            // Cat9 bodies take the hit from any shooter, with no side check.
            if (b.Body.CollisionCategories == (Category.Cat9))
            {
                (b.Body.UserData as Updatable).OnHit(this);
                Die(false);
                return true;
            }
            else
            {
                if (StandardBulletCollisionWallCheck(b, false))
                {
                    Die(false);
                    return true;
                }
            }
            return false;
        }
    }
}
