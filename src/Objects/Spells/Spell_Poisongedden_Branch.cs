/*
 * Rains poison branch bullets onto random points of the current room in a timed burst. Each ready
 * cast schedules numberOfExplosions bullet spawns, 0.15 apart, through a Script added to
 * screen_source.objects. One SpellCastData is built per cast and shared by every bullet of the
 * burst. The fire sound plays once at cast time. The owner is checked before casting and again at
 * every scheduled spawn.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Poisongedden_Branch : Spell
    {
        /// <summary>
        /// Burst size; with 10, spawns fall at offsets 0 through 1.35 (9 × 0.15).
        /// </summary>
        int numberOfExplosions = 10;

        public Spell_Poisongedden_Branch(Updatable owner, bool setup, int unique_id_override)
            : base(481, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/poisongedden_explode");
            s_explode_volume = .1f;
            s_explode_cooldown = 1;
            s_explode_pitch = -.75f;

            //particles
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/poisongedden_shoot");
        }

        public override float Shoot()
        {
            //check if we're ready to shoot and apply buffs to the numberOfBullets and bullet_speed variable
            if (!CheckReadyAndApplybuffs(false)) return 0;

            // Checked after the readiness gate, so a bodiless owner returns 0 only once that gate
            // has already passed.
            if ((owner == null) || (owner.body == null)) return 0;

            //play sound
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction timer = new ScriptFunction(delegate(RunersTime time, object data)
            {
                // Re-checked because spawns run later; if the owner or its body is gone mid-burst,
                // the remaining calls spawn nothing.
                if ((owner != null) && (owner.body != null))
                {
                    Vector2 shoot_pos = screen_source.current_room.RandomPointInRoom();
                    Spell_Poisongedden_Branch_Bullet bullet = new Spell_Poisongedden_Branch_Bullet(this, shoot_pos, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }
            });

            int numberOfBullets = UberLibrary.uber_Misc.Round(numberOfExplosions);

            //script
            Script script = new Script();
            for (int i = 0; i < numberOfBullets; i++)
            {
                script.AddFunction(timer, i * .15f);
            }
            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }
    }
}
