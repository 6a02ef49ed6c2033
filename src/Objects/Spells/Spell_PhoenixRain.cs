/*
 * Casts a rain of phoenix bullets that land at random points in the current room. Shoot plays the
 * fire sound once, then gives a Script a spawn function scheduled once per bullet, 0.15 seconds
 * apart. The script is added to the screen's objects so the bullets arrive over time.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_PhoenixRain : Spell
    {
        public Spell_PhoenixRain(Updatable owner, bool setup, int unique_id_override)
            : base(223, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/phoenix_rain_shoot");
            s_fire_volume = 0.1f; 
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/phoenix_rain_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;
            s_explode_pitch = -0.75f;
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/phoenix_rain_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false))
            {
                return 0;
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume,
                                             s_fire_cooldown);
            // Created once per cast so every delayed bullet shares the same cast data.
            SpellCastData cast_data = CreateSpellCastData();
            ScriptFunction f = (time, data) =>
                                   {
                                       // Spawning is skipped for calls that run after the owner is
                                       // gone.
                                       if (owner != null)
                                       {
                                           Vector2 pos = screen_source.current_room.RandomPointInRoom();
                                           Spell_PhoenixRain_Bullet b = new Spell_PhoenixRain_Bullet(this, pos, -1, cast_data);
                                           b.FinalizeSetup();
                                           bullets.Add(b);
                                       }
                                   };
            // Example: a count of 5 schedules spawns at 0, 0.15, 0.3, 0.45 and 0.6 seconds; a
            // count of zero or less schedules none, though the script is still added.
            int count = uber_Misc.Round(GetComponent(this,1));
            Script scr = new Script();
            for (int i = 0; i < count;++i)
            {
                scr.AddFunction(f,i*0.15f);
            }
            screen_source.objects.Add(scr);
            return GetCurrentGlobalCooldown();
        }
    }
}
