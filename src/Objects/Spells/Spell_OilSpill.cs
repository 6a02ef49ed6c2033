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
    /// Lays an oil spill bullet aimed along the owner's facing.
    /// </summary>
    class Spell_OilSpill : Spell
    {
        public Spell_OilSpill(Updatable owner, bool setup, int unique_id_override)
            : base(261, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            // Shares the flash_chill fire sound, which is registered here but is not played in
            // Shoot.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flash_chill");
            s_fire_volume = 0.07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/oil_spill");
        }

        public override float Shoot()
        {
            //ready or not (not ready is defined as: not ready, dead, or owner not able to do stuff and currently doing a stop action
            bool readyCount = this.CheckReadyAndApplybuffs(true);

            if (!readyCount)
                return 0f;

            // No fire sound is played here, unlike the pin spell.
            Spell_OilSpill_Bullet newBullet = new Spell_OilSpill_Bullet(this, owner.body.Rotation, -1, null);
            newBullet.FinalizeSetup();

            bullets.Add(newBullet);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // This spell reads its cooldown from component 2, not component 1; it is scaled by the
            // owner's multiplier, or by 1 when there is no owner.
            return this.GetComponent(this, 2) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }
    }
}
