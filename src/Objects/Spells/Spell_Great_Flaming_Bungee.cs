/*
 * Spell that fires two bullets 20 degrees either side of the owner's facing and tethers the owner
 * to where they strike. Impacts are reported through AddPosition. Once a full pair of untethered
 * positions exists, Update creates two bodies there, joins each to the owner with a distance
 * joint, pushes the owner toward the pair's midpoint and plays a sound. Each pair is drawn as
 * lightning beams and freed after a short lifetime.
 */
using System;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Runers.Framework;
using Krypton.Lights;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Great_Flaming_Bungee : Spell
    {
        /// <summary>
        /// Impact points, two per pair: entries 2i and 2i+1 belong to spawn_times[i] and to bodies
        /// 2i and 2i+1.
        /// </summary>
        public List<Vector2> positions;
        public List<TimeSpan> spawn_times;
        public List<Body> bodies;
        TimeSpan last_position_add_time = TimeSpan.Zero;
        public Spell_Great_Flaming_Bungee(Updatable owner, bool setup, int unique_id_override)
            : base(288, owner, setup, unique_id_override)
        {
            positions = new List<Vector2>();
            spawn_times = new List<TimeSpan>();
            bodies = new List<FarseerPhysics.Dynamics.Body>();
        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/bungee_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/bungee_explode");
            s_explode_volume = 0.1f;
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/bungee_trigger");
            s_explode2_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/bungee_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/bungee_explode");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/bungee_marker");
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // After 30 seconds with no new impact, all stored positions are dropped, while
            // spawn_times and bodies stay as they are.
            if (uber_Misc.has_time_expired(30f, last_position_add_time, time))
            {
                last_position_add_time = time.gameTime;
                positions.Clear();
            }
            // A pair is anchored once two untethered positions exist. With one tether and four
            // positions, 4 > 3 holds and positions 2 and 3 are used. With only three positions, it
            // waits.
            if (positions.Count > (spawn_times.Count * 2) + 1)
            {
                spawn_times.Add(time.gameTime);
                Body b = new Body(screen_source.World);
                DistanceJoint j = new DistanceJoint(owner.body, b, Vector2.Zero, Vector2.Zero);
                j.Frequency = GetComponent(this, 1);
                j.DampingRatio = 0.15f;
                j.Length = 2f;
                screen_source.World.AddJoint(j);
                // spawn_times has just grown, so (Count-1)*2 is the index of the first point of
                // the new pair.
                b.Position = positions[(spawn_times.Count-1) * 2];

                Body b2 = new Body(screen_source.World);
                j = new DistanceJoint(owner.body, b2, Vector2.Zero, Vector2.Zero);
                j.Frequency = GetComponent(this, 1);
                j.DampingRatio = 0.15f;
                j.Length = 2f;
                screen_source.World.AddJoint(j);
                b2.Position = positions[(spawn_times.Count-1) * 2 + 1];

                bodies.Add(b);
                bodies.Add(b2);

                // The owner gets a force of 5 toward the midpoint of the two anchor points.
                Vector2 dflect_vec = uber_Misc.GetVectorToVector(owner.body.Position, (b.Position + b2.Position)/2);
                owner.ApplyForce(dflect_vec, 5f);
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode2, s_explode2_volume, s_explode2_cooldown);
            }
            for (int i = 0; i < spawn_times.Count; i++)
            {
                // Tethers whose positions were cleared by the timeout are neither drawn nor
                // expired here.
                if (positions.Count > i * 2 + 1)
                {
                    LightningDrawer ld = new LightningDrawer(screen_source, true, true);
                    ld.AddBeam(positions[i * 2], owner.body.Position, 4f, 0f, 2, Color.MediumPurple, 255, 160);
                    ld.AddBeam(positions[i * 2 + 1], owner.body.Position, 4f, 0f, 2, Color.MediumPurple, 255, 160);
                    screen_source.objects.Add(ld);
                    // The lifetime shrinks as component 1 grows: a value of 0 gives 0.5 s, 0.5
                    // gives 0.375 s, and 1 gives 0.25 s.
                    if (uber_Misc.has_time_expired(0.5f - MathHelper.Lerp(0f, 0.25f, GetComponent(this, 1)), spawn_times[i], time))
                    {
                        spawn_times.RemoveAt(i);
                        // RemoveAt(i*2) runs twice because the second point slides into index i*2
                        // once the first is removed. The bodies are disposed first and then
                        // removed the same way.
                        positions.RemoveAt(i*2);
                        positions.RemoveAt(i*2);
                        bodies[i * 2].Dispose();
                        bodies[i * 2 + 1].Dispose();
                        bodies.RemoveAt(i*2);
                        bodies.RemoveAt(i*2);
                    }
                }
            }
            // Every stored point, tethered or not, shows the marker particle, converted from
            // physics to display units.
            foreach (Vector2 v in positions)
            {
                screen_source.TriggerPEMParticle(particle_trail2, ConvertUnits.ToDisplayUnits(v));
            }
        }
        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // Two aquamarine lines are drawn in camera space. Each goes to a point 100 units
            // ahead, rotated 20 degrees either way about the owner, which matches the bullet
            // directions in Shoot.
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));


            uber_Misc.DrawLineWidth(screen_source.ScreenManager.SpriteBatch, owner.MyPositionInPixels, ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(owner.body.Position + new Vector2(100, 0), owner.body.Position, MathHelper.ToDegrees(owner.body.Rotation) + 20f)), uber_Misc.ApplyAlpha(Color.Aquamarine, 150), 2);
            uber_Misc.DrawLineWidth(screen_source.ScreenManager.SpriteBatch, owner.MyPositionInPixels, ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(owner.body.Position + new Vector2(100, 0), owner.body.Position, MathHelper.ToDegrees(owner.body.Rotation) - 20f)), uber_Misc.ApplyAlpha(Color.Aquamarine, 150), 2);
            

            screen_source.ScreenManager.SpriteBatch.End();

        }
        public override void RoomChangeCallback()
        {
            // The bodies are disposed and all three lists cleared together, so the pairing by
            // index stays aligned.
            for (int i = 0; i < bodies.Count; i++)
            {
                bodies[i].Dispose();
            }
            positions.Clear();
            spawn_times.Clear();
            bodies.Clear();
        }
        public override float Shoot()
        {
 	        // When the spell is not ready, nothing is fired and 0 is returned.
 	        if(!CheckReadyAndApplybuffs())
                return 0f;

            //directed flames
            Spell_Great_Flaming_Bungee_Bullet b;
            b  = new Spell_Great_Flaming_Bungee_Bullet(this,owner.body.Rotation - MathHelper.ToRadians(20f),-1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            b  = new Spell_Great_Flaming_Bungee_Bullet(this,owner.body.Rotation + MathHelper.ToRadians(20f),-1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            // A new cast discards earlier unpaired impact points, so its two hits pair with each other.
            int kept = spawn_times.Count * 2;
            // For example, with one tether and three positions, the stray third point is dropped.
            if (positions.Count > kept)
                positions.RemoveRange(kept, positions.Count - kept);
            return GetCurrentGlobalCooldown();
        }
        public void AddPosition(Vector2 pos)
        {
            positions.Add(pos);
            // Restarting the timer here makes the 30 second clearing count from the latest impact.
            last_position_add_time = screen_source.time.gameTime;
        }
    }
    class Spell_Great_Flaming_Bungee_Bullet : Bullet
    {
        public Spell_Great_Flaming_Bungee_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(208, unique_id_override, spell_source, cast_data)
        {
            // The bullet gets a Cat11 body and a slate-gray light, starts at the spell's position,
            // plays its fire sound at once and is launched when setup is finalized.
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 12f, Color.LightSlateGray, 2f, 2f, ShadowType.Illuminated, true, true);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // A wall or a Cat9 fixture ends the bullet as a non-expired death, which records its
            // impact. Every contact returns false, so the bullet never bounces.
            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return false;
            }
            if (FixtureInCategories(b, FarseerPhysics.Dynamics.Category.Cat9))
            {
                Die(false);
                return false;
            }
            return false;
        }
        public override void Die(bool expired)
        {
            // This guard stops a second death from adding the same impact twice.
            if (remove_me)
                return;
            // Only impacts feed the spell. An expired bullet adds nothing, so its partner's point
            // stays unpaired until the next Shoot trims it or the timeout clears it.
            if (!expired)
            {                
                ((Spell_Great_Flaming_Bungee)spell_source).AddPosition(body.Position);
            }
            base.Die(expired);
        }
    }
}
