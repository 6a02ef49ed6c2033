/*
 * Fires Buster Bang as a delayed shot. The cast plays a charge sound at once, and a Script then
 * fires a bullet along the owner's facing after a delay and pushes the owner backward.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_BusterBang : Spell
    {
        public Spell_BusterBang(Updatable owner, bool setup, int unique_id_override)
            : base(228, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/buster_bang_shoot");
            this.s_fire_volume = .10f;
            this.s_fire_pitch = -1;

            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/buster_bang_explode");
            this.s_explode_volume = .10f;

            this.s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/buster_bang_charge");

            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/buster_bang_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/buster_bang_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Cast data is captured now, so the delayed bullet uses the stats from cast time.
            var cast_data = CreateSpellCastData();
     
            ScriptFunction action = (RunersTime time, object data) =>
                {
                    // The owner or its body may be gone by the time the delay runs out. In that
                    // case, nothing is fired.
                    if (owner != null && this.owner.body != null)
                    {
                        Spell_BusterBang_Bullet b = new Spell_BusterBang_Bullet(this, this.owner.body.Rotation, -1, cast_data);
                        b.FinalizeSetup();
                        bullets.Add(b);
                        // The recoil pushes the owner opposite to its current facing with a force
                        // of 1400.
                        owner.ApplyForce(-UberLibrary.uber_Misc.GetDirectionVectorFromRadians(this.owner.body.Rotation), 1400);
                    }
                };

            Script s = new Script();
            // The action is scheduled with a delay argument of 1, and the script is added to the
            // screen objects so that it gets updated.
            s.AddFunction(action, 1);

            screen_source.objects.Add(s);

            // Only the charge sound plays here, using the explode volume and cooldown. s_fire is
            // not played in Shoot.
            screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_explode2, this.s_explode_volume, this.s_explode_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
