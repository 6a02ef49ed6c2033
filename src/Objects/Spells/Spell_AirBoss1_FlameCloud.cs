/*
 * A boss spell that sets Pushmon enemies in the room on fire in a timed sequence. Shoot schedules
 * MakeFlaming five times, 0.2 seconds apart, in a script added to the screen, and returns 0
 * without any ready check. Each call picks one Pushmon that is not yet flaming and calls
 * SetFlaming on it.
 */
using System.Collections.Generic;
using FarseerPhysics.Factories;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    //Spell_AirBoss1_FlameCloud
    class Spell_AirBoss1_FlameCloud : Spell
    {
        public Spell_AirBoss1_FlameCloud(Updatable owner, bool setup, int unique_id_override)
            : base(428, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
        }

        public override float Shoot()
        {
            {
                // Five calls, at 0, 0.2, 0.4, 0.6 and 0.8 seconds.
                int i = 5;
                Script save = new Script();
                for (int j = 0; j < i; j++)
                {
                    save.AddFunction(new ScriptFunction(MakeFlaming), (float)j * 0.2f, null, false);
                }
                screen_source.objects.Add(save);
            }
            return 0f;
        }

        void MakeFlaming(RunersTime time, object data)
        {
            // Candidates are gathered again on each call, so enemies set flaming by earlier calls
            // are skipped; when none are left the call does nothing.
            List<Enemy> collection = screen_source.current_room.enemies.FindAll((Enemy e) =>
            {
                return e is Enemy_Pushmon && !(e as Enemy_Pushmon).flaming;
            });

            if (collection.Count > 0)
            {
                // One candidate is chosen by an index from Globals.RandomInt(collection.Count -
                // 1); the cast still guards against a non-Pushmon result.
                Enemy_Pushmon ep = collection[Globals.RandomInt(collection.Count - 1)]
                     as Enemy_Pushmon;

                if (ep != null)
                {
                    ep.SetFlaming();
                }
            }
        }
    }
}
