/*
 * A spell that, once cast, lays ice trail placers at the owner's position every 0.03 seconds. This
 * lasts for component 0 seconds. Shoot starts the run and captures one cast data for every placer;
 * Update does the laying and ends the run.
 */
namespace Runers.Objects.Spells
{
    class Spell_IceTrail : Spell
    {
        bool fired = false;
        /// <summary>
        /// How long the current run lasts, set from component 0 on each cast.
        /// </summary>
        public float current_duration = 0;
        System.TimeSpan last_lay_time = System.TimeSpan.Zero;
        /// <summary>
        /// Captured once per cast, so every placer from one run shares the same cast values.
        /// </summary>
        SpellCastData cast_data;

        public Spell_IceTrail(Updatable owner,bool setup, int unique_id_override)
            : base(148,owner, setup, unique_id_override)
        {
        }
        
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_trail");
            s_fire_volume = 0.1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/ice_trail", ScreenSystem.ParticleDepth.UnderObjects);	
        }
        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            // Nothing is laid while the owner or its body is missing; the timer is not checked
            // either.
            if (owner != null && owner.body != null)
            {
                if (fired && UberLibrary.uber_Misc.has_time_expired(.03f, last_lay_time, time))
                {
                    // The time is reset before placing, so the next placer comes 0.03 seconds
                    // after this one.
                    last_lay_time = time.gameTime;
                    Spell_IceTrail_Buff_Placer b = new Spell_IceTrail_Buff_Placer(this, owner.body.Position, -1,cast_data);
                    b.FinalizeSetup();
                    screen_source.objects.Add(b);
                }

                // The run ends once current_duration has passed since fire_time, which Shoot sets.
                if (fired && UberLibrary.uber_Misc.has_time_expired(current_duration, fire_time, time))
                {
                    fired = false;
                }
            }
        }
        public override float Shoot()
        {
            // Returns 0 without starting a run when the spell is not ready.
            if (!CheckReadyAndApplybuffs(true)) { return 0; }
            cast_data = CreateSpellCastData();
            fired = true;
            fire_time = screen_source.time.gameTime;
            current_duration = GetComponent(this, 0);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
