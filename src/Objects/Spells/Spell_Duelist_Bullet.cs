/*
 * Defines a bullet that stays on its caster: after each base Update it is moved to the owner's
 * body position, and it ignores forces. Its damage comes from the global level rather than the
 * spell's components.
 */
using Runers.Utilities;
using Runers.Objects;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Duelist_Bullet : Bullet
    {

        public Spell_Duelist_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(299, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11); SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            immune_to_forces = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // A flat 5 plus the current level, so level 3 gives 8.
            return 5 + Globals.current_level;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return CollisionEventSoundOnHitNoWalls(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            // The base update runs first. The position is copied only while the bullet is not
            // removed and both bodies exist.
            base.Update(time);

            if (!remove_me)
            {
                if (body != null)
                    if (spell_source.owner.body != null)
                        body.Position = spell_source.owner.body.Position;
            }
        }

    }
}
