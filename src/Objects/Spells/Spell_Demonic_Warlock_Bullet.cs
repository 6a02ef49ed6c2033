/*
 * A bullet (data id 3) that knocks back and hits an opposing unit. The constructor builds a Cat3
 * body, places and rotates it along the given angle, and plays the spell's fire sound. It then
 * sets the flag that applies force once setup is finalized. CollisionEvent decides each contact as
 * follows. An opposing unit is pushed along the bullet's direction, hit, and the bullet dies
 * without physical contact. A wall is hit and ends the bullet. Other removal checks end it too.
 */
using System.Linq;
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;

namespace Runers.Objects.Spells
{
    class Spell_Demonic_Warlock_Bullet : Bullet
    { 
        public Spell_Demonic_Warlock_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(3, unique_id_override, spell_source, cast_data)
        {
            //Body decl
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            //Play pew sound
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            //------------------------------------
            apply_force_when_finalized = true; //applies force after Setup from spell
        }


        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // The Cat2/Cat4 pair is symmetric: a Cat2 shooter reacts only to Cat4 bodies, and a
            // Cat4 shooter only to Cat2 bodies. The body's UserData must be an Enemy for the cast
            // below.
            if ((shooter_category == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4) || (shooter_category == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2))
            {
                ((Enemy)(b.Body.UserData)).ApplyForce(direction, 2500f);
                ((Updatable)(b.Body.UserData)).OnHit(this);
                Die(false);
                // Returning false from the collision handler makes the physics engine ignore this
                // contact.
                return false; // Player shouldn't collide with the bullet, they pass right through it
            }
            else if (b.Body.CollisionCategories == Category.Cat9) // Bullet collided with wall
            {
                ((Updatable)(b.Body.UserData)).OnHit(this);
                Die(false);
                // Returning true keeps the wall contact so the physics resolves it.
                return true;
            }
            else if (StandardBulletCollisionWallCheck(b, false)) //bullet sensor,removal
            {
                Die(false);
                // Sensor-based removal also keeps the contact while the bullet dies.
                return true;
            }

            // Any other body is ignored, so the bullet passes through it.
            return false;
        }

    }
}
