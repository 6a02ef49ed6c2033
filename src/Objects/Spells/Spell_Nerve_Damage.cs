using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;

using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using ProjectMercury;

using FarseerPhysics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;


using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires two nerve damage bullets a quarter second apart.
    /// </summary>
    class Spell_Nerve_Damage : Spell
    {
        public Spell_Nerve_Damage(Updatable owner, bool setup, int unique_id_override)
            : base(321, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/nerve_damage_shoot");
            s_fire_volume = 0.07f;
            s_fire_pitch = 1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/nerve_damage_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/nerve_damage_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/nerve_damage_explode");
        }

        public override float Shoot()
        {
            // This local hides the inherited ready member inside Shoot.
            bool ready = this.CheckReadyAndApplybuffs(true);

            if (!ready)
                return 0f;

            // The bullet is built when the script runs, so each shot reads the owner's rotation at
            // that moment; an owner that dies or is removed before 0.25 s is not checked.
            ScriptFunction f = new ScriptFunction(delegate(RunersTime timer, Object data)
            {
                Spell_Nerve_Damage_Bullet newBullet = new Spell_Nerve_Damage_Bullet(this, owner.body.Rotation, -1, null);
                newBullet.FinalizeSetup();
                bullets.Add(newBullet);
                return;
            }
            );

            Script s = new Script();

            // Two timed calls: one at once and one at 0.25 seconds.
            s.AddFunction(f, 0f, null, false);
            s.AddFunction(f, 0.25f, null, false);

            screen_source.objects.Add(s);

            // The cooldown is returned at once and does not wait for the second shot.
            return GetCurrentGlobalCooldown();
        }
    }
}
