/*
 * Implements the Static Skin trait's lightning strike as a bullet with no body of its own that
 * resolves by ray cast. While buffered, Draw shows a black line from the owner to the destination.
 * RayCast then casts from the owner's position toward that destination, passes any hit fixture to
 * RayCollisionEvent and clears buffered. The next Update spawns a white lightning beam and a light
 * along a jagged path to the hit point, then flags the bullet for removal and cleans its body.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Trait_Static_Skin_Spell_Bullet : Bullet
    {
        /// <summary>
        /// Set by uber_Misc.RayCast to the fixture struck, together with target_point; it stays
        /// null when nothing is hit.
        /// </summary>
        FarseerPhysics.Dynamics.Fixture target_fixture = null;
        Vector2 target_point;
        /// <summary>
        /// The point the ray aims at, taken from the constructor's position argument.
        /// </summary>
        Vector2 destPos;
        /// <summary>
        /// Where the ray started; this is also where the beam drawn in Update begins.
        /// </summary>
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;

        public Trait_Static_Skin_Spell_Bullet(Spell source, Vector2 position, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(344, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            // No body is created here, because the strike is resolved along a ray instead of by
            // physics contact.
            this.destPos = position;
        }

        public override void RayCast(RunersTime time, object data)
        {
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                rayOrigin = spell_source.owner.body.Position;
                screen_source.PlaySEMSoundEffect(rayOrigin, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
                // RayCollisionCheck decides which fixtures along the segment count as hits.
                uber_Misc.RayCast(rayOrigin, destPos, new uber_Misc.RayCompareCallback(RayCollisionCheck), ref target_fixture, ref target_point, screen_source.World);
                if (target_fixture != null)
                {
                    RayCollisionEvent(target_fixture, target_point);
                }
            }
            // Cleared even when the owner has no body, so the next Update goes on to finish the
            // strike.
            buffered = false;
        }

        /// <summary>
        /// Left empty so the base death handling never runs; the bullet ends only through the
        /// remove_me and CleanBody steps in Update.
        /// </summary>
        public override void Die(bool expired)
        {
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            if (!remove_me && buffered && spell_source.owner != null && spell_source.owner.body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                LightningDrawer.DrawBufferLineBatch(screen_source, spell_source.owner.body.Position, destPos, Color.Black, false);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            BeamUpdate();
            if (!remove_me && !buffered)
            {
                LightningDrawer l = new LightningDrawer(screen_source, true, true);
                // The beam runs from the ray origin to target_point, the impact point found by the
                // ray cast.
                l.AddBeam(rayOrigin, target_point, 5f, 5f, 1, Color.White, 255, 20);
                screen_source.objects.Add(l);
                List<Vector2> edges = LightningDrawer.BuildJaggedEdge(rayOrigin, target_point, 5f, 1f);
                LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 5f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, edges);
                // Setting remove_me stops both this branch and the buffered line in Draw from
                // running again.
                remove_me = true;
                CleanBody();
            }
        }
    }
}
