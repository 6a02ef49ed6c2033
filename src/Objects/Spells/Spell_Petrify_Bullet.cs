/*
 * Launches a petrify wedge that turns non-boss enemies it kills into breakable statues. Its
 * trapezoid body, emitter setup and pass-through collision match those of the oil spill wedge. On
 * contact with a live, non-boss enemy that has a body, it copies the enemy's fixtures, position
 * and rotation before hitting it. If that hit removes an enemy with animations, a
 * Destructible_Petrify takes the copied body, the base hp and a single-frame copy of the
 * animation.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Petrify_Bullet : Bullet
    {
        private float size = 1;
        private float size_multiplier = 1;

        public Spell_Petrify_Bullet(Spell spell_source, float direction_radians,int unique_id_override,SpellCastData cast_data)
            : base(176, unique_id_override, spell_source, cast_data)
        {
            size = current_bullet_size;
            size_multiplier = visual_scale;
            Vertices vert = new Vertices(new Vector2[] { new Vector2(-0.5f, 0), new Vector2(-size * (1.0f / 3.0f), -size), new Vector2(size * (1.0f / 3.0f), -size), new Vector2(0.5f, 0) });
            body = BodyFactory.CreatePolygon(screen_source.World,vert,1);
            body.CollisionCategories = Category.Cat11;
            body.OnCollision += CollisionEvent;
            body.UserData = this;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians + MathHelper.PiOver2);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                                             spell_source.s_fire_cooldown);
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as PolygonEmitter).Rotation =  direction_radians + MathHelper.PiOver2;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as PolygonEmitter).Scale = size_multiplier;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as ConeEmitter).Direction = direction_radians;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as ConeEmitter).ReleaseSpeed = new ProjectMercury.VariableFloat { Value = 600 * size_multiplier, Variation = 400 * size_multiplier };
            screen_source.TriggerPEMParticle(spell_source.particle_trail2,
                                             MyPositionInPixels);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Bodies in Cat9 and anything failing the standard victim check are ignored.
            if (StandardBulletCollisionVictimCheck(b)&&b.Body.CollisionCategories!=Category.Cat9)
            {
               if(b.Body.UserData is Enemy)
               {
                   Enemy e = b.Body.UserData as Enemy;
                   // Bosses, already removed enemies and enemies without a body take a normal hit
                   // and are never petrified.
                   if(!e.remove_me&&e.body!=null&&!e.is_boss)
                   {
                       Vector2 pos = e.body.Position;
                       float rot = e.body.Rotation;
                       // The shape, position and rotation are captured before OnHit so the statue
                       // can reproduce the enemy as it stood when struck.
                       Body new_body = new Body(screen_source.World);
                       for (int i = 0; i < e.body.FixtureList.Count; i++)
                       {
                           e.body.FixtureList[i].Clone(new_body);
                       }
                       e.OnHit(this);
                       // The enemy counts as killed only if OnHit left it marked for removal, and
                       // it needs at least one animation to copy. In every other case the spare
                       // body is disposed so it does not linger in the world.
                       if (e.remove_me&&e.utm!=null&&e.utm.animations.Count>0)
                       {
                           Destructible_Petrify ep = new Destructible_Petrify(screen_source,-1);
                           ep.body = new_body;
                           ep.base_hp = e.base_hp;
                           ep.utm.RegisterAnimationSingleFrameCopy(screen_source.ScreenManager, e.utm);
                           // Rotation and position are applied to the cloned body, which was
                           // created fresh in the world.
                           ep.body.Rotation = rot;
                           ep.body.Position = pos;
                           ep.FinalizeSetup();
                           screen_source.objects.Add(ep);
                       }
                       else
                           new_body.Dispose();
                   }
                   else
                   {
                       (b.Body.UserData as Updatable).OnHit(this);
                   }
               }
               else
               {
                   (b.Body.UserData as Updatable).OnHit(this);
               }
            }
            // Returning false keeps the wedge from physically colliding with anything it touches.
            return false;
        }
    }
}
