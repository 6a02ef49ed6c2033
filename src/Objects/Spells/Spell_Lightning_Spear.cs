/*
 * Fires a single lightning spear bullet in the direction the owner faces. Setup registers the cast
 * sound and the explosion sound, which plays at a lowered pitch. The bullet is finalized before it
 * joins the spell's bullet list. The cooldown scales with the owner's multiplier.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using ProjectMercury.Emitters;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using UberLibrary;
using Microsoft.Xna.Framework;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Spells {
    class Spell_Lightning_Spear : Spell {
        public Spell_Lightning_Spear(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.LightningSpear, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            // A pitch of -0.5 lowers the shared magic-missile explosion sound for this spell.
            s_explode_pitch = -0.5f;
        }

        public override float Shoot()
        {
            // When the spell is not ready it returns 0 and fires nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            Spell_Lightning_Spear_Bullet m = new Spell_Lightning_Spear_Bullet(this, owner.body.Rotation, -1, null);
            m.FinalizeSetup();
            bullets.Add(m);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // The result is component 1 times the owner's cooldown multiplier, or component 1
            // alone when there is no owner.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
