/*
 * A devil bullet that Update moves through HandleDevilPosition, using an angle kept in
 * current_angle and a fixed radius of 13. It starts at the owner's position. Its damage and size
 * are spell components times the cast modifiers. It hits only active victims, and dies on the
 * first hit.
 */
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_RemoteDevils_Bullet : Bullet
    {
        #region Variables
        /// <summary>
        /// HandleDevilPosition updates this by reference every frame, starting from the firing
        /// direction.
        /// </summary>
        float current_angle;
        float current_radius = 13;
        #endregion

        #region Constructors
        public Spell_RemoteDevils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(215, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            this.body.Position = source.owner.body.Position;
            this.current_angle = direction_radians;

            // Room-bound handling is turned off for this bullet.
            this.handles_room_bounds = false;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 1) * this.spell_cast_data.bullet_size;
        }
        #endregion

        #region Vital methods
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Victims that pass the standard check but are not active are ignored, and the bullet
            // keeps going.
            if (StandardBulletCollisionVictimCheck(b) && (b.Body.UserData as Updatable).active == ActiveState.Active)
            {
                (b.Body.UserData as Updatable).OnHit(this);
                Die(false);
            }
            // Returning false tells Farseer not to resolve the contact physically.
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            this.HandleDevilPosition(ref this.current_angle, this.current_radius);
        }
        #endregion
    }
}
