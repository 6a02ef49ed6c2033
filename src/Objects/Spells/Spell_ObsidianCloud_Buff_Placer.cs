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
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// A cloud hazard that holds its full size for four seconds, then shrinks each update and ends
    /// in a knockback explosion.
    /// </summary>
    class Spell_ObsidianCloud_Buff_Placer : BuffPlacer
    {
        float original_size;
        float current_size;

        float original_visual_scale;

        float shrink_rate;

        Spell_ObsidianCloud_Bullet bullet;

        public Spell_ObsidianCloud_Buff_Placer(Spell spell_source, Microsoft.Xna.Framework.Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(39, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_ObsidianCloud_Buff(this));
            this.hazard_particle = spell_source.particle_placer_puddle;

            // Component 1 scales both the collision radius and the drawn size, so the two stay in
            // proportion.
            this.original_size = this.current_bullet_size * this.GetComponent(spell_source, 1);
            this.original_visual_scale = this.visual_scale * this.GetComponent(spell_source, 1);

            this.current_size = this.original_size;
            ((CircleShape)body.FixtureList[0].Shape).Radius = this.current_size;

            body.Position = position;

            screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // Shrinks three quarters of the radius over a quarter of 60 updates; radius 4 gives
            // 4*3/4/60 = 0.05 per update, so the burst comes about 60 updates after shrinking
            // starts.
            shrink_rate = current_size * 3/*total size shrinking*/ / 4/*number of stages*/ / 60f/*updates per second*/;
            
            // This hidden bullet supplies the damage and density for the AOE hits; it is never
            // added to a bullets list.
            bullet = new Spell_ObsidianCloud_Bullet(spell_source, -1, null);
            bullet.FinalizeSetup();
        }

        public override void Update(RunersTime time)
        {
            // The body null check guards against updates arriving after Die has released the body.
            if (!remove_me && body != null && uber_Misc.has_time_expired(4f, spawn_time, time))
            {
                current_size -= this.shrink_rate;
                ((CircleShape)body.FixtureList[0].Shape).Radius = this.current_size;
                // The drawn size follows the radius ratio, so half the radius means half the
                // original visual scale.
                this.visual_scale = this.original_visual_scale * (this.current_size/this.original_size);
                //reapply the body to get the shading scale to update
                body.Position = body.Position;

                //ye olde smackdown
                if (this.current_size < this.original_size / 4f) { TriggerExplosion(); Die(); return; }
            }

            // Skipped on the exploding update because of the early return.
            base.Update(time);
        }

        /// <summary>
        /// Triggers the explosion of the bullet.
        /// </summary>
        void TriggerExplosion()
        {
            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, original_visual_scale * 0.75f);
            screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

            // The blast reaches 75% of the original radius, not the shrunken one.
            float range = this.original_size * 0.75f;

            uber_Misc.AOEHit(screen_source, this, body.Position, range, PerformAOE, spell_source.GetPotentialAllVictimTypes());
        }

        /// <summary>
        /// ye olde aoe.
        /// </summary>
        /// <param name="target"></param>
        public void PerformAOE(Updatable source, Updatable target)
        {
            // The hit is applied first, so a target it kills may lose its body before the impulse
            // below.
            target.OnHit(bullet);

            if (!target.remove_me && target.body != null)
            {
                Vector2 dir = uber_Misc.GetVectorToVector(this.body.Position, target.body.Position);
                // Pushes outward from the cloud centre with a strength of the hidden bullet's
                // density times 5.
                target.body.ApplyLinearImpulse(Vector2.Multiply(dir, bullet.current_density * 5f), body.Position);
            }
        }
    }
}
