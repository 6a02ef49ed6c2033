/*
 * Defines the bullet of Spell_TetheredLightning. The constructor builds a Cat2 body, places and
 * aims it, plays the spell's fire sound, lays out a square path that ends at the origin, and
 * passes the spell's applies_on_caster list to ApplyBuffs. Damage is component 0 times the cast's
 * damage modifier, and any victim or wall contact ends the bullet through Die.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Microsoft.Xna.Framework.Content;
using ProjectMercury.Renderers;
using ProjectMercury;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_TetheredLightning_Bullet : Bullet
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_TetheredLightning_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(3, unique_id_override, source, cast_data)
        {
            // Body creation comes first because SetBodyPosition and the sound at body.Position
            // both need it.
            CreateStandardBody(Category.Cat2);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_pitch, spell_source.s_fire_cooldown);
            // The path visits the corners (5,-5), (-5,-5), (-5,5) and (5,5), then returns to
            // (0,0); the last point uses the default for the omitted third argument.
            AddPathPoint(5, -5, 1f);
            AddPathPoint(-5, -5, 1f);
            AddPathPoint(-5, 5, 1f);
            AddPathPoint(5, 5, 1f);
            AddPathPoint(0, 0);
            ApplyBuffs(spell_source.applies_on_caster, spell_cast_data);
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override float GetCurrentBulletDamage()
        {
            // For example, a component 0 value of 8 with a modifier of 2 gives 16.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                Die(false);
                return true;
            }
            if (StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;
            }
            return false;
        }
        public override void Die(bool expired)
        {
            // This guard stops a second Die call from replaying the effects or cleaning the body
            // again.
            if (remove_me)
            {
                return;
            }
            if (!expired)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, this.MyPosition(), visual_scale, 0);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 0);
            }
            remove_me = true;
            CleanBody();
        }
        #endregion
    }
}
