/*
 * Spell entry 340. Setup registers its fire and explosion sounds and its hit particle, and
 * SpecialShoot fires a single Powerbolt bullet from an origin toward a destination.
 */
namespace Runers.Objects.Spells {
    class Spell_Ancient_Laboratory_Powerbolt : Spell {
        public Spell_Ancient_Laboratory_Powerbolt(Updatable owner, bool setup, int unique_id_override) : base(340, owner, setup, unique_id_override) {
            remove_if_no_bullets_or_owner = false;
        }

        public override void Setup() {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = .07f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;
            s_explode_cooldown = 1;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/powerbolt_hit");
        }

        public float SpecialShoot(Microsoft.Xna.Framework.Vector2 origin, Microsoft.Xna.Framework.Vector2 destination) {
            // The bullet is finalized before it is added to bullets, with no id override and null
            // cast data.
            Spell_Ancient_Laboratory_Powerbolt_Bullet sfb = new Spell_Ancient_Laboratory_Powerbolt_Bullet(this, origin, destination, -1, null);
            sfb.FinalizeSetup();
            bullets.Add(sfb);

            // Always returns 0, whatever the shot does.
            return 0;
        }
    }
}
