/*
 * A collision circle that rides along with a Spell_Striker_SmallBullet and strikes the first
 * opposing target it touches. Each Update copies the host's position onto this body. The bullet
 * dies as expired once its own body or the host's body is gone. On a contact between the Cat2 and
 * Cat4 sides it draws lightning, plays a sound, hits the victim and kills both itself and its
 * host.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Striker_Bullet : Bullet
    {
        Spell_Striker_SmallBullet host_bullet;

        public Spell_Striker_Bullet(Spell spell_source, Spell_Striker_SmallBullet host, int unique_id_override, SpellCastData cast_data)
            : base(81, unique_id_override, spell_source, cast_data)
        {
            host_bullet = host;

            // Radius is spell component 0, the same value GetCurrentBulletSize reports; density
            // comes from current_density.
            this.body = BodyFactory.CreateCircle(this.screen_source.World, this.GetComponent(spell_source, 0), this.current_density);
            this.body.IsStatic = false;
            this.body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            this.body.CollisionCategories = Category.Cat11;
            this.body.UserData = this;
            // Starts on the host's position, so the host must already have a body when this runs.
            this.body.Position = host.body.Position;
        }

        public override float GetCurrentBulletSize()
        {
            return this.GetComponent(this.spell_source, 0);
        }

        public override float GetCurrentBulletDamage()
        {
            return this.GetComponent(this.spell_source, 1) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Returning false leaves contacts after removal without effect, so one bullet cannot
            // strike twice.
            if (this.remove_me)
                return false;

            // Only cross-side contacts count: a Cat2 shooter strikes Cat4 bodies, and a Cat4
            // shooter strikes Cat2 bodies.
            if ((this.shooter_category == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4) ||
                (this.shooter_category == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2))
            {
                Updatable victim = (Updatable)b.Body.UserData;

                // The victim must still have a body and the Update flag in its active state;
                // otherwise the contact falls through to return false.
                if (victim.body != null && (victim.active & Runers.Utilities.Enums.ActiveState.Update) == Runers.Utilities.Enums.ActiveState.Update)
                {
                    LightningDrawer a_cast = new LightningDrawer(this.screen_source, true, true);
                    a_cast.AddBeam(body.Position, victim.body.Position, 5, 3, 2, Color.White, 255, 30);
                    a_cast.AddBeam(body.Position, victim.body.Position, 5, 2, 1, Color.White, 205, 30);
                    this.screen_source.objects.Add(a_cast);

                    this.screen_source.PlaySEMSoundEffect(victim.body.Position, this.spell_source.s_explode2, this.spell_source.s_explode_volume, 0);

                    victim.OnHit(this);

                    this.Die(false);
                    // Kills the host as well, so the pair ends together after one hit.
                    host_bullet.Die(false);
                    return true;
                }
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            if (!this.remove_me && this.body != null && this.host_bullet != null && this.host_bullet.body != null)
            {
                this.body.Position = this.host_bullet.body.Position;
            }
            else
            {
                // Dies as expired when removed, bodiless, or when the host or its body is gone.
                this.Die(true);
            }
        }
    }
}
