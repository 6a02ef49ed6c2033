/*
 * A Guardian spell that places an earth spike directly at the cast position instead of launching a
 * projectile. Setup registers the fire and trigger sounds and the dust trail the bullet uses.
 * Shoot creates a bullet only when the target point lies strictly inside the current room's walls.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_Earth_Spike : Spell
    {
        public Spell_Guardian_Earth_Spike(Updatable owner, bool setup, int unique_id_override):
			base(370, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_shoot");
            this.s_fire_volume = 0.17f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_trigger");
            this.s_explode_volume = 0.2f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");
        }
        public override float Shoot()
        {
            if (!ready)
                return 0;

            // The cast distance is the range stored for entry 24 of the master bullet list.
            Vector2 fire_position = this.GetInstantCastPosition(MasterSpellObject.master_bullet_list[24].range);

            //do not create the instant spell if it will being outside the arena
            if (fire_position.X > this.screen_source.current_room.RoomWallLeft &&
                fire_position.X < this.screen_source.current_room.RoomWallRight &&
                fire_position.Y > this.screen_source.current_room.RoomWallTop &&
                fire_position.Y < this.screen_source.current_room.RoomWallBottom)
            {
                // Shot timings are set only after the bounds test passes; a point on or beyond any
                // wall returns 0 without creating a bullet or setting them.
                this.SetSpellShotTimings();

                Spell_Guardian_Earth_Spike_Bullet spike = new Spell_Guardian_Earth_Spike_Bullet(this, fire_position, -1, null);
                // FinalizeSetup runs before the bullet joins bullets, the same order the other
                // spells use.
                spike.FinalizeSetup();
                this.bullets.Add(spike);
                return this.GetCurrentGlobalCooldown();
            }

            return 0;
        }
    }
}
