/*
 * Casts a rain of 50 bullets, each dropped at a random point in the current room on a timed
 * script. The fire sound plays once when the cast starts. All 50 bullets share one cast-data
 * object.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_ChaoticRain: Spell
    {
        public Spell_ChaoticOne_ChaoticRain(Updatable owner, bool setup, int unique_id_override)
            : base(404, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            // The second statement on this line sets the fire volume used by Shoot.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_shoot"); s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_explode");
            s_explode_volume = 0.1f; s_explode_cooldown = 1;
            s_explode_pitch = -0.75f;
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/enemies/entropyboss1/chaotic_rain");
        }

        /// <summary>
        /// Unlike the trident and fractals spells, this method does not call
        /// CheckReadyAndApplybuffs before casting.
        /// </summary>
        public override float Shoot()
        {
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            SpellCastData cast_data = CreateSpellCastData();

            // The delegate runs later, once per scheduled slot, and checks owner and body again
            // each time; if the owner is gone by then, that drop is skipped.
            ScriptFunction sf = new ScriptFunction(delegate(RunersTime time, Object data)
                {
                    if (owner != null && owner.body != null)
                    {
                        Vector2 pos = screen_source.current_room.RandomPointInRoom();
                        Spell_ChaoticOne_ChaoticRain_Bullet b =
                            new Spell_ChaoticOne_ChaoticRain_Bullet(this, pos, -1, cast_data);
                        b.FinalizeSetup();
                        bullets.Add(b);
                    }
                });

            int bullet_amount = 50;
            Script script = new Script();
            for (int i = 0; i < bullet_amount; i++)
            {
                // The offsets run 0, 0.07, 0.14 and so on up to 49 × 0.07 = 3.43, which spreads
                // the drops over the script's run.
                script.AddFunction(sf, i * 0.07f, null, false);
            }
            screen_source.objects.Add(script);

            // Returns right away while the script is still adding bullets.
            return GetCurrentGlobalCooldown();
        }
    }
}
