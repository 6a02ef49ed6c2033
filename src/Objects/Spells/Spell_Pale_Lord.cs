/*
 * Spell 16, which summons two skeletons beside its owner. Shoot builds both, loads their content
 * and places them 0.3 to either side. It adds them to the owning player's summons, finalizes and
 * activates them, and last adds them to the screen's objects. Setup only loads the fire sound and
 * the particles.
 */
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;

namespace Runers.Objects.Spells
{
    class Spell_Pale_Lord : Spell
    {
        public Spell_Pale_Lord(Updatable owner, bool setup, int unique_id_override) : base(16, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;

            //Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            //Cast spell

            //1. Create Skeletons
            Summon_Skeleton z = new Summon_Skeleton(screen_source, owner as Player, -1);
            Summon_Skeleton x = new Summon_Skeleton(screen_source, owner as Player, -1);
            z.LoadContent();
            // Both skeletons are loaded before their bodies are read and moved below.
            x.LoadContent();


            //2. Position them correctly
            z.body.Position = new Vector2(owner.body.Position.X + 0.3f, owner.body.Position.Y);
            // The two skeletons sit 0.3 right and left of the owner at the same Y. For example, an
            // owner at (5, 2) gives (5.3, 2) and (4.7, 2).
            x.body.Position = new Vector2(owner.body.Position.X - 0.3f, owner.body.Position.Y);


            //3. Add them (remember to keep Updatable[] array list priority order!! We need to reverse the summon order to respect this)
            //->[0] Always Room, [1] Always Player, [2] Others;
            (owner as Player).summons.Add(z);
            (owner as Player).summons.Add(x);

            //3. Finalize setup by activating skeletons
            z.FinalizeSetup();
            x.FinalizeSetup();
            z.Activate();
            // Activation follows finalization, and both happen before the skeletons enter the
            // screen's object list.
            x.Activate();

            //4. Add them to the objects list
            screen_source.objects.Add(z);
            screen_source.objects.Add(x);

            //Cooldown
            return GetCurrentGlobalCooldown();
        }
    }
}
