/*
 * Pin bullet that, on hitting a victim, calls its OnHit, stops its motion, remembers it, and then
 * dies. Dying without expiring spawns a ConeBullet at the pin's position along its flight
 * direction, carrying that victim. A wall hit sets no_stun, so that death spawns nothing, and
 * expiring spawns nothing either. The cone is finalized and added to the spell's bullet list
 * before the base Die runs.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Pin_Splash_Bullet : Bullet
    {
        //Your Float goes Here.
        Updatable victim;
        /// <summary>
        /// Set only by a wall hit; once true, Die skips the cone.
        /// </summary>
        bool no_stun;

        //But if you need custom data defined beforehand(like a float
        // or something I mean) it would go HERE. But, like, you really shouldn't
        // need that. Let's hope.
        public Spell_AirBoss2_Pin_Splash_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(347, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 10f, Color.WhiteSmoke, 3f, 2f,
                 Krypton.Lights.ShadowType.Illuminated, true, true);
            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);
                // ResetDynamics clears the victim's velocity at the moment of impact, so the cone
                // starts from a still target.
                b.Body.ResetDynamics();
                this.victim = b.Body.UserData as Updatable;
                Die(false);
                return true;
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                no_stun = true;
                Die(false);
                return true;
            }
            return false;
        }

        public override void Die(bool expired)
        {
            // Returns early once the bullet is marked for removal, so repeated Die calls do not
            // spawn more cones.
            if (remove_me) { return; }
            
            if (!expired && !no_stun)
            {
                // victim stays null if Die(false) is reached without a victim collision; the cone
                // then skips all latching and buffing.
                Spell_AirBoss2_Pin_Splash_ConeBullet spell = new Spell_AirBoss2_Pin_Splash_ConeBullet(spell_source, body.Position,
                    uber_Misc.GetRadiansFromVector(direction), victim, unique_instance_id, spell_cast_data);
                spell.FinalizeSetup();
                spell_source.bullets.Add(spell);
            }

            base.Die(expired);
        }
    }
}
