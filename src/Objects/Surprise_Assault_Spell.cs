/*
 * Defines a spell that fires a bullet from a random spot on one of the room's walls toward a
 * random point within 5 units of the player. Shoot has no ready check and always returns 0. Update
 * replaces the base update: it sets ready once current_cooldown has passed since fire_time, then
 * updates live bullets and prunes removed ones.
 */
namespace Runers.Objects
{
    using FarseerPhysics;
    using FarseerPhysics.Dynamics;
    using Microsoft.Xna.Framework;
    using Runers.Objects.Spells;
    using Runers.Utilities;

    internal class Surprise_Assault_Spell : Spell
    {
        public Surprise_Assault_Spell(Updatable owner, bool setup, int unique_id_override) : base(0x14b, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = base.screen_source.RegisterSEMSoundEffect("sfx/spells/agony_shoot");
            this.s_fire_volume = 0.1f;
            this.s_explode = base.screen_source.RegisterSEMSoundEffect("sfx/spells/agony_explode");
            this.s_explode_volume = 0.1f;
            this.particle_explosion = base.screen_source.RegisterPEMParticle("particles/non_spell_xml/surprise_assault_explode");
            this.particle_trail = base.screen_source.RegisterPEMParticle("particles/non_spell_xml/surprise_assault_shoot");
        }

        public override float Shoot()
        {
            // The wall index comes from RandomInt(4) and is passed with 0.5 to RandomSpotOnWall.
            int spot = Globals.RandomInt(4);
            Vector2 sourceWorldPoint = base.screen_source.current_room.RandomSpotOnWall(spot, 0.5f);
            // Aiming at a random point in a circle of radius 5 around the player scatters the
            // shots instead of aiming them straight at the player.
            float direction_radians = UberLibrary.uber_Misc.GetRadiansBetweenPoints(sourceWorldPoint, UberLibrary.uber_Misc.RandomPointInCircle(RoomController.MyPlayer().body.Position, 5f));
            Surprise_Assault_Bullet item = new Surprise_Assault_Bullet(this, direction_radians, sourceWorldPoint, -1, null);
            item.FinalizeSetup();
            this.bullets.Add(item);
            // Returns 0 whatever happens, so this call imposes no cooldown.
            return 0f;
        }

        /// <summary>
        /// base.Update is not called; all per-frame work for this spell happens here.
        /// </summary>
        public override void Update(RunersTime time)
        {
            if (!this.ready && UberLibrary.uber_Misc.has_time_expired(this.current_cooldown, this.fire_time, time))
            {
                this.ready = true;
            }
            for (int i = 0; i < this.bullets.Count; i++)
            {
                // Removed bullets are dropped from the list instead of being updated.
                if (this.bullets[i].remove_me)
                {
                    this.bullets.RemoveAt(i);
                    // Stepping back after RemoveAt rechecks index i, which now holds the next
                    // bullet; for example, removing index 2 of 5 moves the old index 3 into slot
                    // 2.
                    i--;
                }
                else
                {
                    this.bullets[i].Update(time);
                }
            }
        }
    }
}
