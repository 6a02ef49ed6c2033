using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;
using System.ComponentModel;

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
    /// A gust that pushes the caster and, on impact, splits into two bullets 45 degrees to each
    /// side.
    /// </summary>
    class Spell_Momentum_Breeze_Bullet : Bullet
    {
        public Spell_Momentum_Breeze_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(50, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // Velocity is applied when the bullet is finalized, after the direction has been set.
            apply_force_when_finalized = true;

            // Component 1 is the push given to the caster along the firing direction.
            this.spell_source.owner.ApplyForce(direction, GetComponent(spell_source, 1));
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void Die(bool expired)
        {
            // The remove_me guard stops a second Die call from splitting the bullet again.
            if (!this.remove_me)
            {
                // Only impacts split the bullet; a natural expiry just dies.
                if (!expired)
                {
                    // Split bullets keep the parent's instance id and cast data, so they count as
                    // the same cast.
                    Spell_Momentum_Breeze_SplitBullet splitB1 = new Spell_Momentum_Breeze_SplitBullet(this.spell_source, this.body.Position, uber_Misc.GetRadiansFromVector(this.direction) + ((float)Math.PI * 0.25f), this.unique_instance_id, this.spell_cast_data);
                    splitB1.FinalizeSetup();
                    this.spell_source.bullets.Add(splitB1);

                    splitB1 = new Spell_Momentum_Breeze_SplitBullet(this.spell_source, this.body.Position, uber_Misc.GetRadiansFromVector(this.direction) - ((float)Math.PI * 0.25f), this.unique_instance_id, this.spell_cast_data);
                    splitB1.FinalizeSetup();
                    this.spell_source.bullets.Add(splitB1);
                }

                base.Die(expired);
            }
        }
    }
}
