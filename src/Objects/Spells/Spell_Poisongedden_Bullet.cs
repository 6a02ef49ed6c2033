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
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// A delayed poison burst: it appears at a target position after one second, damages whatever
    /// it overlaps for a short window, then expires.
    /// </summary>
    class Spell_Poisongedden_Bullet : Bullet
    {
        bool positionSet = false;

        public Spell_Poisongedden_Bullet(Spell source, Microsoft.Xna.Framework.Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(185, unique_id_override, source, cast_data)
        {
            // Every hit victim gets the poison buff through OnHit.
            applies_on_hit.Add(new Spell_Poisongedden_Bullet_Buff(this));

            // The circle radius comes from GetCurrentBulletSize, which is component 1 of the
            // spell.
            body = FarseerPhysics.Factories.BodyFactory.CreateCircle(screen_source.World, this.GetCurrentBulletSize(), this.GetCurrentBulletDensity());
            body.IsStatic = false;
            body.UserData = this;

            fire_position = position;
            // The position is only stored here and moved onto the body once the one-second delay
            // ends.
            SetDirectionRotationInstant(fire_position);
            // Because it is placed at an arbitrary point, the room bounds check is switched off so
            // it is not culled.
            handles_room_bounds = false;
        }

        public override void FinalizeSetup()
        {
            screen_source.TriggerPEMParticle(this.spell_source.particle_trail, ConvertUnits.ToDisplayUnits(fire_position));

            base.FinalizeSetup();
        }

        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 1);
        }

        

        /// <summary>
        /// Victims take a hit but the contact is never solid, so overlapping bodies pass through
        /// the burst.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            //hit enemy or destructible
            if (StandardBulletCollisionVictimCheckNonDestructible(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
            }

            return false;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!remove_me)
            {
                //offset position to allow object to look better
                if (!positionSet && uber_Misc.has_time_expired(1f, fire_time, time))
                {
                    body.Position = fire_position;
                    body.OnCollision += CollisionEvent;
                    // Category 11 is set together with the collision handler so both take effect
                    // at the same moment.
                    body.CollisionCategories = Category.Cat11;

                    // Guard flag so the handler is added only once; subscribing it again would run
                    // OnHit several times per contact.
                    positionSet = true;

                    screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                }
                //expire after a time
                if (uber_Misc.has_time_expired(1.1f, fire_time, time))
                {
                    this.Die(true);
                }
                //trigger visual
                else
                {
                    TimeSpan timeElapsed = time.gameTime - fire_time;
                    // The warning rings grow linearly over the first second; at 0.5 seconds the
                    // radius is half of current_bullet_size.
                    if (timeElapsed.TotalSeconds < 1d)
                    {
                        LightningDrawer lc = new LightningDrawer(this.screen_source, true, false);
                        lc.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1d) * current_bullet_size, 3, Color.Black, 100, 50);
                        lc.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1d) * current_bullet_size, 1, Color.Green, 100, 50);
                        screen_source.objects.Add(lc);
                    }
                }
            }
        }
    }
}
