/*
 * Spell that, on each ready cast, schedules a salvo of bullets toward one point fixed at cast
 * time, spaced 0.06 seconds apart, with the count taken from component 2 through uber_Misc.Round.
 * A Script object added to the screen runs the shared delegate at each offset, and every bullet
 * uses the same cast data captured at cast.
 */
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Krypton;

using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ScarletSalvo : Spell
    {
        public Spell_ScarletSalvo(Updatable owner, bool setup, int unique_id_override)
            : base(183, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            
            s_fire=screen_source.RegisterSEMSoundEffect("sfx/spells/scarlet_salvo_shoot");
            s_fire_volume = .07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/scarlet_salvo_explode");
            s_explode_volume = .05f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/scarlet_salvo_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/scarlet_salvo_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;
            
            // E.g. a count of 3 fires at 0, 0.06 and 0.12 seconds; a count of 0 schedules nothing
            // but still returns the cooldown.
            int num = uber_Misc.Round(GetComponent(this, 2));
            Vector2 point = GetInstantCastPosition(spell_data.cast_range);

            // Created once, so all the delayed bullets share the state from the moment of casting.
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction func = delegate(RunersTime time, object data)
                {
                    // The owner can die or lose its body before a delayed shot, in which case that
                    // shot is skipped.
                    if (owner == null || owner.body == null)
                        return;

                    Vector2 target = (Vector2)data;

                    Spell_ScarletSalvo_Bullet b = new Spell_ScarletSalvo_Bullet(this, owner.body.Rotation, target, -1, cast_data);
                    b.FinalizeSetup();
                    // The path runs from the owner's position at firing time, not at cast time.
                    b.FinalizePathPoints(uber_Misc.GetVectorToVector(owner.body.Position, target));
                    bullets.Add(b);
                };

            Script s = new Script();
            for (int i = 0; i < num; i++)
                s.AddFunction(func, i * .06f, point, false);

            screen_source.objects.Add(s);

            return GetCurrentGlobalCooldown();
        }
    }
}
