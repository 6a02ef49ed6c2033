/*
 * Casts spell slot 396, which sends one corruption bullet from a random point on the current
 * room's wall toward the local player. Shoot uses the spell's own ready flag and resets the
 * cooldown by hand.
 */
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_Corruption : Spell
    {

        #region New Instance
      
        public Spell_Shadow_Wraith_Corruption(Updatable owner, bool setup, int unique_id_override)
            : base(396, owner, setup, unique_id_override)
        {
            // Keeps the spell alive even when it has no bullets or owner.
            remove_if_no_bullets_or_owner = false;
        }
        #endregion

        #region Setup
        public override void Setup()
        {
            base.Setup();
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/corruption_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/darkboss3/corruption");
        }
        #endregion

        #region Shoot
        public override float Shoot()
        {
            // Checks the plain ready flag instead of CheckReadyAndApplybuffs, so no buffs are
            // applied here.
            if (!ready)
            {
                return 0f;
            }
            //Adjust firing time and cooldown for when this is ready.            
            if(RoomController.MyPlayer() != null && RoomController.MyPlayer().body != null)
            {
                // Fires only while a local player with a body exists. Without one, no bullet is
                // made, but the cooldown below still resets.
                Vector2 origin = screen_source.current_room.RandomSpotOnWall();
                Vector2 heading = uber_Misc.GetVectorToVector(origin, RoomController.MyPlayer().body.Position);
                // Turns the aim by a random amount between -0.2 and 0.2, so shots scatter around
                // the player's position instead of always aiming straight at it.
                uber_Misc.RotateDirectionVector(ref heading, Globals.RandomFloatBetween(-0.2f, 0.2f));
                Spell_Shadow_Wraith_Corruption_Bullet b = new Spell_Shadow_Wraith_Corruption_Bullet(this, origin, heading, -1, null);
                b.FinalizeSetup();
                bullets.Add(b);
            }
            
            // These three steps restart the cooldown from this moment at its base value and mark
            // the spell not ready. They run whether or not a bullet was fired, and Shoot returns 0
            // as its global cooldown.
            fire_time = screen_source.time.gameTime;
            current_cooldown = spell_data.base_cooldown;
            ready = false;

            return 0f;
        }
        #endregion
    }
}
