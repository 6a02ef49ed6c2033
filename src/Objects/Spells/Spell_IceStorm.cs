/*
 * Fires a burst of ice bullets from the caster with short gaps between shots. Shoot plays one cast
 * sound, then builds a Script that holds one delayed callback per shot and adds it to the screen.
 * Each callback creates and finalizes a bullet when it runs.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    class Spell_IceStorm : Spell {
        public Spell_IceStorm(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.IceStorm, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_storm");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/ice_storm_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/ice_storm_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            //delay each bullet a little, enough to see it coming
            ScriptFunction dead = (time, data) => {
                if (owner != null && owner.body != null)
                {
                    Spell_IceStorm_Bullet a = new Spell_IceStorm_Bullet(this, owner.body.Rotation, -1, null);
                    a.FinalizeSetup();
                    bullets.Add(a);
                }
            };
            // The shot count is component 1 rounded, so 4.6 gives 5 shots.
            int howManyShots = GetComponent(this, 1).Round();
            Script s = new Script();
            for (int i = 0; i < howManyShots; i++)
            {
                // Shot i is delayed by 0.02 × i seconds, so 5 shots fire at 0, 0.02, 0.04, 0.06
                // and 0.08 seconds.
                s.AddFunction(dead, 0.02f * i, null, false);
            }
            screen_source.objects.Add(s);
            return GetCurrentGlobalCooldown();
        }
    }
}
