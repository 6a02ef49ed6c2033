/*
 * A spell that, once ready, fires one fairy flight bullet along the owner's facing and returns the
 * global cooldown. Setup registers the sounds and particles the bullet uses.
 */
namespace Runers.Objects.Spells
{
    class Spell_Fairy_Flight : Spell
    {
        public Spell_Fairy_Flight(Updatable owner, bool setup, int unique_id_override)
            : base(98, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fairy_flight_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/fairy_flight_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/fairy_flight_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fairy_flight_explosion");
        }

        public override float Shoot()
        {
            // Returns 0 without firing when the spell is not ready.
            if (!CheckReadyAndApplybuffs(true)) { return 0; }
            // The direction is the owner's body rotation in radians.
            Spell_Fairy_Flight_Bullet newB = new Spell_Fairy_Flight_Bullet(this, owner.body.Rotation, -1,null);
            
            newB.FinalizeSetup();
            bullets.Add(newB);
            return GetCurrentGlobalCooldown();
        }
    }
}
