/*
 * A piercing bullet that passes through up to four successful hits, losing dampening percent of
 * its velocity on each. It dies on the fourth hit or on a wall.
 */
namespace Runers.Objects.Spells
{
    class Spell_Waterfall_Bullet : Bullet
    {
        int counter = 4;
        float dampening = 1f;
        public Spell_Waterfall_Bullet(Spell source, Microsoft.Xna.Framework.Vector2 position,
            float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(43, unique_id_override, source, cast_data)
        {
            this.CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            this.body.Position = position;
            this.SetDirectionRotationStandard(direction_radians);
            this.apply_force_when_finalized = true;
            // Component 1 is read as a percentage: 20 means each hit keeps 80% of the speed.
            this.dampening = this.GetComponent(this.spell_source, 1);
        }

        public override float GetCurrentBulletDamage()
        {
            return this.GetComponent(this.spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (this.StandardBulletCollisionVictimCheck(b))
            {
                Updatable enemy = b.Body.UserData as Updatable;
                if (enemy != null && this.body != null)
                {
                    if (enemy.OnHit(this))
                    {
                        counter--;
                        // With a dampening of 20 the velocity is multiplied by 0.8 per hit. That
                        // leaves 0.512 of the starting speed after three hits, and the fourth hit
                        // ends the bullet.
                        this.body.LinearVelocity = body.LinearVelocity * (1 - dampening / 100);
                        if (this.counter == 0)
                        {
                            this.Die(false);
                        }
                    }
                }
                // Returning false skips the physical response, so the bullet flies on through the
                // victim.
                return false;
            }
            if (this.StandardBulletCollisionWallCheck(b, false))
            {
                this.Die(false);
                return true;
            }
            return false;
        }

        public override void Update(Utilities.RunersTime time)
        {
            // Aligns the first emitter of the trail particle with the bullet's heading each frame.
            this.screen_source.GetPEMEmitter(this.spell_source.particle_trail)[0].ReleaseRotation.Value = this.body.Rotation;

            base.Update(time);
        }
    }
}
