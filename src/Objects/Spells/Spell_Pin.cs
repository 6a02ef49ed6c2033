using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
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
    /// Fires a single pin bullet in the direction the owner faces.
    /// </summary>
    class Spell_Pin : Spell
    {
        public Spell_Pin(Updatable owner, bool setup, int unique_id_override)
            : base(296, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            // Three sounds are registered; s_explode2 serves as a latch sound used outside this
            // class.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/pin_shoot");
            s_fire_volume = 0.05f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/pin_explode");
            s_explode_volume = 0.1f;

            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/pin_latch");
            s_explode2_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/pin_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/pin_explode");
        }

        /// <summary>
        /// Returns 0 when the cast is refused, otherwise the global cooldown to apply to the
        /// caster.
        /// </summary>
        public override float Shoot()
        {
            //ready or not (not ready is defined as: not ready, dead, or owner not able to do stuff and currently doing a stop action
            bool readyCount = this.CheckReadyAndApplybuffs(true);

            if (!readyCount)
                return 0f;

            screen_source.PlaySEMSoundEffect(this.owner.body.Position, s_fire, s_fire_volume, 0);

            // The bullet takes the owner's body rotation as its firing angle; -1 and null let it
            // pick its own id and cast data.
            Spell_Pin_Bullet newBullet = new Spell_Pin_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup must run before the bullet joins the list so it is fully set up before
            // its first update.
            newBullet.FinalizeSetup();
            bullets.Add(newBullet);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Cooldown equals component 1 times the owner's cooldown multiplier; with no owner the
            // multiplier is 1.
            return this.GetComponent(this, 1) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }
    }
}
