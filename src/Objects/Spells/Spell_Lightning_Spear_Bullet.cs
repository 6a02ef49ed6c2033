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
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Lightning_Spear_Bullet : Bullet
    {
        float distance = 0;

        public Spell_Lightning_Spear_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(54, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Lightning_Spear_Buff(this));

            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            immune_to_forces = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            //pulls last forever
            if (this.body != null)
            {
                distance += this.base_bullet_speed / 500f;

                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    body.Position = spell_source.owner.body.Position + (direction * distance);

                    if (distance > 0f)
                    {
                        LightningDrawer lc = new Utilities.LightningDrawer(this.screen_source, true, true);
                        lc.AddBeam(spell_source.owner.body.Position, body.Position, 5f, 4f, 1, Color.White, 255, 60);
                        screen_source.objects.Add(lc);

                        lc = new Utilities.LightningDrawer(this.screen_source, true, true);
                        lc.AddBeam(body.Position + (direction * .2f), uber_Misc.RotateAboutOrigin(body.Position + direction * 1f, body.Position, 155f), 5f, 4f, 1, Color.White, 255, 120);
                        screen_source.objects.Add(lc);

                        lc = new Utilities.LightningDrawer(this.screen_source, true, true);
                        lc.AddBeam(body.Position + (direction * .2f), uber_Misc.RotateAboutOrigin(body.Position + direction * 1f, body.Position, -155f), 5f, 4f, 1, Color.White, 255, 120);
                        screen_source.objects.Add(lc);
                    }
                }
                else
                {
                    this.Die(true);
                }
            }
        }
    }
}
