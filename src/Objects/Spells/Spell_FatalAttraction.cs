/*
 * This spell fires no bullet. A cast captures strength, radius and duration from components 1, 0
 * and 2 and switches the effect on. While the effect is active, every Update pulls each potential
 * victim inside the radius toward the owner and emits a shrinking or growing particle ring, and
 * every Draw outlines the radius in grey. The effect switches off when its duration has expired,
 * measured from fire_time, or when the room changes. Update and Draw also need a live owner body.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_FatalAttraction : Spell
    {
        /// <summary>
        /// These values are captured at cast time and stay fixed until the next cast. Changes to
        /// components mid-effect have no effect on them.
        /// </summary>
        float current_radius = 0;
        float current_strength = 0;
        float current_duration = 0;

        /// <summary>
        /// This flag gates both Update and Draw. Shoot sets it, and expiry or a room change clears
        /// it.
        /// </summary>
        bool currently_active = false;

        public Spell_FatalAttraction(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.FatalAttraction, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fatal_attraction");
            s_fire_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/fatal_attraction");
        }

        public override void RoomChangeCallback()
        {
            // Clearing the flag on a room change ends the pull and the indicator instead of
            // carrying them into the new room.
            currently_active = false;
        }

        public override void Update(RunersTime time) //Update the spell
        {
            base.Update(time);
            if (currently_active && owner != null && owner.body != null)
            {
                // The particle ring is sized relative to component 0 evaluated at 0. For example,
                // a cast radius of 6 against a value of 4 gives 1.5, which makes the emitter
                // radius 300 and the release speed -300.
                float radius_percent = current_radius / spell_data.component_data[0].calculation_function(0);

                ((CircleEmitter)screen_source.GetPEMEmitter(particle_trail)[0]).Radius = 200f * radius_percent;
                ((CircleEmitter)screen_source.GetPEMEmitter(particle_trail)[0]).ReleaseSpeed = -200f * radius_percent;

                //PER FRAME
                //do effect
                screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);

                //try to attract victims
                List<Updatable> attractables = screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes());
                // Each potential victim within current_radius gets ApplyForce with the vector from
                // its position to the owner's and current_strength. This is applied every Update
                // for as long as it stays in range.
                foreach (Updatable up in attractables)
                {
                    if (Vector2.Distance(owner.body.Position, up.body.Position) < current_radius)
                    {
                        up.ApplyForce(UberLibrary.uber_Misc.GetVectorToVector(up.body.Position, owner.body.Position), current_strength);
                    }
                }

                // Once the duration has passed since fire_time, the pull and the circle stop from
                // the next frame on.
                if (UberLibrary.uber_Misc.has_time_expired(current_duration, fire_time, time))
                    currently_active = false;
            }
        }
        public override void Draw(RunersTime time) //Draws stuff to the screen
        {
            base.Draw(time);
            if (currently_active && owner != null && owner.body != null)
            {
                // The circle is drawn inside its own Begin/End pair, using the resolution
                // transformation matrix.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                // The outline uses Gray with alpha 100 at the same radius the pull uses, so what
                // is drawn matches the area of effect.
                LightningDrawer.DrawIndicatorCircleBatch(screen_source, owner.body.Position, current_radius, UberLibrary.uber_Misc.ApplyAlpha(Color.Gray, 100), true);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override float Shoot() //Use the spell
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The strength, radius and duration are read from components 1, 0 and 2 at cast time.
            current_strength = GetComponent(this, 1);
            current_radius = GetComponent(this, 0);
            current_duration = GetComponent(this, 2);
            // This triggers the particle once at the cast. Update keeps triggering it every frame
            // while the effect is active.
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            currently_active = true;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown() //at the cast
        {
            // The cooldown reuses component 0, the same component Shoot reads as the radius, so
            // changing that component changes both. A null owner counts as factor 1.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown()); ;
        }
    }
}
