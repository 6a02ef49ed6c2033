/*
 * Spell 471 rains poison explosions over the room. A cast plays the fire sound, then schedules
 * numberOfExplosions bullet spawns in a Script added to the screen. Each spawn lands at a random
 * point of the current room, and all share one SpellCastData.
 */
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_Poisongedden : Spell
    {
        int numberOfExplosions = 20;

        public Spell_EarthBoss2_Poisongedden(Updatable owner, bool setup, int unique_id_override)
            : base(471, owner, setup, unique_id_override)
        {
            bullet_size = 0.5f;
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;
            s_explode_pitch = -0.75f;

            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/poisongedden_shoot");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false)) return 0f;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            SpellCastData cast_data = CreateSpellCastData();

            // Runs later from the Script, so the room is sampled at each spawn, and spawns are
            // skipped once owner is null.
            ScriptFunction f = new ScriptFunction((time, data) =>
            {
                if (owner != null)
                {
                    
                    Vector2 pos = screen_source.current_room.RandomPointInRoom();
                    

                    Spell_EarthBoss2_Poisongedden_Bullet b = new Spell_EarthBoss2_Poisongedden_Bullet(this, pos, -1, cast_data);
                    b.FinalizeSetup();
                    bullets.Add(b);
                }
            });

            // Rounding the float keeps the count whole. With 20 there are 20 spawns, at 0, 0.15, …
            // 2.85 s after the cast.
            int numberOfLoops = uber_Misc.Round((float)numberOfExplosions);

            Script s = new Script();
            for (int i = 0; i < numberOfLoops; i++)
            {
                s.AddFunction(f, i * 0.15f, null);
            }

            // The Script lives in the screen's object list, so it keeps spawning after Shoot has
            // returned the global cooldown.
            screen_source.objects.Add(s);

            return GetCurrentGlobalCooldown();
        }
    }
}
