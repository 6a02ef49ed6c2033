/*
 * Fires four bullets at once, one along each edge of a diamond around the owner. Shoot builds four
 * corner points from the owner's position, turned to the owner's rotation, and creates one
 * Spell_Diamond_Shock_Bullet per edge, all sharing one cast data. GetCurrentCooldown scales spell
 * component 1 by the owner's cooldown factor.
 */
#region File Description
#endregion
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Runers.ScreenSystem;

using Runers;
using Runers.Objects;

using Runers.Utilities;

using Microsoft.Xna.Framework.Input.Touch;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Joints;

using Krypton.Lights;

using ProjectMercury;


using FarseerPhysics.SamplesFramework;

using UberLibrary;

#endregion

namespace Runers.Objects.Spells
{
    class Spell_Diamond_Shock : Spell
    {
        public Spell_Diamond_Shock(Updatable owner, bool setup, int unique_id_override)
            : base(120, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        public override float Shoot()
        {
            // Returns 0 with no bullets when the spell is not ready.
            if (!CheckReadyAndApplybuffs())
                return 0.0f;

            List<Vector2> fire_points = new List<Vector2>();
            // RotateAboutOrigin takes degrees, hence the ToDegrees conversion. At rotation 0 the
            // corners are +6 x, +3 y, -6 x and -3 y from the owner, a diamond twice as long as it
            // is wide.
            fire_points.Add(uber_Misc.RotateAboutOrigin(owner.body.Position + new Vector2(6, 0), owner.body.Position, MathHelper.ToDegrees(owner.body.Rotation)));
            fire_points.Add(uber_Misc.RotateAboutOrigin(owner.body.Position + new Vector2(0, 3), owner.body.Position, MathHelper.ToDegrees(owner.body.Rotation)));
            fire_points.Add(uber_Misc.RotateAboutOrigin(owner.body.Position + new Vector2(-6, 0), owner.body.Position, MathHelper.ToDegrees(owner.body.Rotation)));
            fire_points.Add(uber_Misc.RotateAboutOrigin(owner.body.Position + new Vector2(0, -3), owner.body.Position, MathHelper.ToDegrees(owner.body.Rotation)));

            // One cast data object is shared by all four bullets of this cast.
            SpellCastData cast = CreateSpellCastData();

            // Each bullet joins a side corner (1 or 3) to a tip (0 or 2); the four pairings cover
            // every edge of the diamond.
            Spell_Diamond_Shock_Bullet b = new Spell_Diamond_Shock_Bullet(this, fire_points[1], fire_points[0], -1, cast);
            b.FinalizeSetup();
            bullets.Add(b);

            b = new Spell_Diamond_Shock_Bullet(this, fire_points[1], fire_points[2], -1, cast);
            b.FinalizeSetup();
            bullets.Add(b);

            b = new Spell_Diamond_Shock_Bullet(this, fire_points[3], fire_points[0], -1, cast);
            b.FinalizeSetup();
            bullets.Add(b);

            b = new Spell_Diamond_Shock_Bullet(this, fire_points[3], fire_points[2], -1, cast);
            b.FinalizeSetup();
            bullets.Add(b);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // With no owner the factor is 1; for example, component 1 = 2 with an owner factor of
            // 0.5 gives a cooldown of 1.
            return GetComponent(this, 1) * (owner == null ? 1.0f : owner.GetCurrentCooldown());
        }
    }
}
