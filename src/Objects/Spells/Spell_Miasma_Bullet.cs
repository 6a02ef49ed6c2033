/*
 * A static puddle bullet for Miasma. It is created at a given position and calls OnHit on each
 * body that the standard victim check accepts, with the Miasma buff queued in applies_on_hit. It
 * never gives a physical contact response. While its body exists, each update enlarges its circle
 * shape, so the puddle keeps growing.
 */
using Microsoft.Xna.Framework;


using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;


using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Miasma_Bullet : Bullet
    {
        public Spell_Miasma_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(32, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Miasma_Buff(this));

            CreateStandardBody(Category.Cat11);
            // The puddle is static, so it stays where it was placed. The direction is set even
            // though the body does not move.
            body.IsStatic = true;
            body.Position = position;
            direction = new Vector2(0, -1);

            //this happens on the noise you are making while creating the puddle because the actual fire is getting cancelled by cooldown
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The placement particle is triggered at the caster's position, not at the puddle.
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, spell_source.owner.MyPositionInPixels, visual_scale);
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
            }

            // Returning false tells Farseer to skip the contact response, so victims pass through
            // the puddle.
            return false;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                //grow slightly for cool effect
                CircleShape c = (CircleShape)body.FixtureList[0].Shape;
                // Growth compounds each update. After 10 updates the radius is 1.04^10, about 1.48
                // times its starting size.
                c.Radius *= 1.04f;
                // Assigning the same position goes through the body's transform setter, which
                // resynchronizes the fixtures so the enlarged shape is used.
                body.Position = body.Position;
            }
        }
    }
}
