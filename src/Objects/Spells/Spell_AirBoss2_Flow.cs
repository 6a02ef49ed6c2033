/*
 * A room-wide wind spell. Shoot stores a direction toward the mouse, a strength and a 10-second
 * duration, raises the active flag, and schedules 16 Flow bullets through a Script. While the flag
 * is up, each Update pushes every bullet in the room that does not belong to the caster along the
 * stored direction, and also releases wind particles at random points in the room. The four
 * private fields are the only link between Shoot and Update.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

using Runers.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Flow : Spell
    {
        /// <summary>
        /// Spell index 442 must match the entry that Enemy_AirBoss2_SpellData.LoadSpellData writes
        /// to master_spell_list.
        /// </summary>
        public Spell_AirBoss2_Flow(Updatable owner, bool setup, int unique_id_override) :
            base(442, owner, setup, unique_id_override) { }

        /// <summary>
        /// Written by Shoot and read every frame by Update while currently_active is true.
        /// </summary>
        private Vector2 current_direction = Vector2.Zero;
        private float current_strength;
        private float current_duration;
        private bool currently_active;

        /// <summary>
        /// Loaded in Setup together with the inherited texture1 and texture2.
        /// </summary>
        public Texture2D texture3;
        public Texture2D texture4;

        public override void Setup()
        {
            base.Setup();

            //Load sfx
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fatal_attraction");
            s_fire_volume = 0.1f;

           
            // particle_trail2 is the wind effect that Update re-aims and fires every active frame.
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/flow");

            //Load particles
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            //Load textures for particles
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>(@"spellsprites/stone1");
            texture2 = screen_source.ScreenManager.Content.Load<Texture2D>(@"spellsprites/stone2");
            texture3 = screen_source.ScreenManager.Content.Load<Texture2D>(@"spellsprites/stone3");
            texture4 = screen_source.ScreenManager.Content.Load<Texture2D>(@"spellsprites/stone4");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (currently_active)
            {
                //VERY HACKY

                List<Bullet> bullets = screen_source.GetAllBulletsInRoom();
                foreach (Bullet b in bullets)
                {
                    // Bullets from any other owner, including those whose spell has no owner, are
                    // pushed. The caster's own bullets are skipped.
                    if (b.spell_source.owner == null || b.spell_source.owner != owner)
                    {
                        b.ApplyForce(current_direction, current_strength);
                    }
                }


                // Once current_duration (10 s) has passed since fire_time, the flag is cleared,
                // but the particle code below still runs for this frame.
                if (uber_Misc.has_time_expired(current_duration, fire_time, time))
                {
                    //Die
                    currently_active = false;
                }


                //spawn particles
                Vector2 start_pos = screen_source.current_room.RandomPointInRoom();
                // The random point is moved 10 units back against the wind while still in physics
                // units, and only then converted to display units. That way particles start behind
                // the point and blow across it.
                start_pos = FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(start_pos - current_direction * 10.0f);
                ((List<Emitter>)screen_source.GetPEMEmitter(particle_trail2))[0].ReleaseImpulse.X = current_direction.X * 500.0f;
                ((List<Emitter>)screen_source.GetPEMEmitter(particle_trail2))[0].ReleaseImpulse.Y = current_direction.Y * 500.0f;

                screen_source.TriggerPEMParticle(particle_trail2, start_pos);
            }
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            //Get directional properties
            current_strength = 2.0f;

            // The wind direction runs from the caster toward the mouse position in meters.
            current_direction = uber_Misc.GetVectorToVector(owner.body.Position, GetMousePositionMeters());

            current_duration = 10.0f;

            currently_active = true;


            //Animation and sound
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            //Add the little buff icon to the player
            Buff icon = Buff.CreateBuffIcon(current_duration, DataLoader.spell_icon_flow, "Causing a wind on the room", owner.name, name);
            owner.buffs.Add(icon);


            //Flow Bullet/////////////////////////////////////////
            float line_width = 15.0f;
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction next_meteor = new ScriptFunction((time_, data) =>
            {
                //Get random postiion for the bullet to fly from
                Vector2 start_pos = new Vector2(Globals.RandomFloatBetween(-line_width, line_width), line_width * 6.0f); //Controlls the width of the star lines
                // The Vector3 carries the caster's X, Y and rotation as they were when Shoot ran,
                // so every scheduled bullet uses the cast-time position rather than where the
                // caster is later.
                Vector3 data_ = (Vector3)data;
                Vector2 vector = new Vector2(data_.X, data_.Y);

                //Rotate the vector back to the pointed direction
                start_pos = UberLibrary.uber_Misc.RotateAboutOrigin(vector + start_pos, vector, MathHelper.ToDegrees(data_.Z + (MathHelper.Pi / 2.0f)));

                //Create new bullet that will fly in from the random start_pos
                Spell_AirBoss2_Flow_Bullet proj = new Spell_AirBoss2_Flow_Bullet(this, start_pos, data_.Z, -1, cast_data);
                proj.FinalizeSetup();
                bullets.Add(proj);
            });

            // Start time for bullet i is i × 6/16 s, giving 0, 0.375, … 5.625 s, so all 16 bullets
            // appear within 6 seconds.
            int meteor_drift = 16;
            Script meteor_drift_script = new Script();
            for (int i = 0; i < meteor_drift; i++)
            {
                meteor_drift_script.AddFunction(next_meteor, i * (6.0f / meteor_drift), new Vector3(owner.body.Position.X, owner.body.Position.Y, owner.body.Rotation));
            }

            // Adding the script to the screen's objects is what makes the scheduled functions run.
            screen_source.objects.Add(meteor_drift_script);

            return GetCurrentGlobalCooldown();
        }

    }
}
