/*
 * Earth-spike maze spell using spell slot 376. Shoot covers the room in a 26-by-12 grid of 312
 * spikes, two units apart, each with a pause between 6.9 and 7.1. It then picks one of six spots
 * around the room centre and removes every spike within 4 units to open a gap. Finally it shakes
 * the camera and returns 0.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_MassMaze_Earth_Spike : Spell
    {

        public Spell_Guardian_MassMaze_Earth_Spike(Updatable owner, bool setup, int unique_id_override)
            : base(376, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_shoot");
            s_fire_volume = .17f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_trigger");
            s_explode_volume = .2f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");
        }
        public override float Shoot()
        {
            // Only the ready flag is checked, so unlike spells that call CheckReadyAndApplybuffs,
            // no buffs are applied here.
            if (!ready)
                return 0;

            int i;
            Vector2 pos;
            Spell_Guardian_MassMaze_Earth_Spike_Bullet bullet;
            for (i = 0; i < 312; i++)
            { 
                // i % 26 gives the column and i / 26 the row, both offset one unit in from the
                // top-left walls. For example, i = 27 gives column 1, row 1, at (left + 3, top +
                // 3); i = 311 gives column 25, row 11.
                pos = new Vector2(screen_source.current_room.RoomWallLeft + 1f + 2 * (i % 26),
                    screen_source.current_room.RoomWallTop + 1f + 2 * (i / 26));

                bullet = new Spell_Guardian_MassMaze_Earth_Spike_Bullet(this, pos, -1, null);
                bullet.FinalizeSetup();
                bullet.pause = Globals.RandomFloatBetween(6.9f, 7.1f);
                bullets.Add(bullet);
            }

            //a few randomly removed spikes. 
            int challenge = Globals.RandomInt(6);
            // The six gap centres sit 22 units left, centred or 22 units right, and 10 units above
            // or below the room centre.
            Vector2 remove_position = Vector2.Zero;
            if (challenge == 0)
                remove_position = screen_source.current_room.RoomCenter - new Vector2(22f, 10f);
            if (challenge == 1)
                remove_position = screen_source.current_room.RoomCenter - new Vector2(0f, 10f);
            if (challenge == 2)
                remove_position = screen_source.current_room.RoomCenter + new Vector2(22f, -10f);
            if (challenge == 3)
                remove_position = screen_source.current_room.RoomCenter + new Vector2(22f, 10f);
            if (challenge == 4)
                remove_position = screen_source.current_room.RoomCenter + new Vector2(0f, 10f);
            if (challenge == 5)
                remove_position = screen_source.current_room.RoomCenter + new Vector2(-22f, 10f);
            // Decrementing i after RemoveAt keeps the index on the element that moved into the
            // removed slot. Each removed spike first has its body cleaned and is flagged
            // remove_me.
            for (i = 0; i < bullets.Count; i++)
                if (Vector2.Distance((bullets[i] as Spell_Guardian_MassMaze_Earth_Spike_Bullet).fire_position, remove_position) < 4f)
                {
                    bullets[i].CleanBody();
                    bullets[i].remove_me = true;
                    bullets.RemoveAt(i);
                    i--;
                }

            // The return value is 0 rather than a global cooldown.
            screen_source.TriggerCameraShake(1f, 7f);

            return 0;
        }
    }
}
