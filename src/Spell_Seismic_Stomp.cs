/*
 * Defines an earth spell. Setup registers its firing sound at volume 0.1 and its trail particle,
 * and Shoot spawns a single Seismic Stomp bullet at the owner's body position.
 */
using Runers.ScreenSystem;
using Runers.Objects.Buffs;

namespace Runers
{
    namespace Objects
    {
        namespace Spells
        {
            class Spell_Seismic_Stomp : Spell
            {
                public Spell_Seismic_Stomp(Updatable owner, bool setup, int unique_id_override)
                    : base(GameEnums.SpellType.EARTH_BASIC_04, owner, setup, unique_id_override)
                {
                }

                public override void Setup()
                {
                    base.Setup();

                    s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/seismic_stomp_shoot");
                    s_fire_volume = .1f;

                    particle_trail = screen_source.RegisterPEMParticle("particles/xml/seismic_stomp");
                }

                public override float Shoot()
                {
                    // A failed readiness check returns 0 and spawns nothing; otherwise Shoot
                    // returns the current global cooldown.
                    if (!CheckReadyAndApplybuffs())
                    {
                        return 0f;
                    }

                    Spell_Seismic_Stomp_Bullet b = new Spell_Seismic_Stomp_Bullet(this, owner.body.Position, -1, null);
                    // The bullet is finalized before it joins bullets, so the list only holds
                    // bullets that are fully set up.
                    b.FinalizeSetup();
                    bullets.Add(b);

                    return GetCurrentGlobalCooldown();
                }
            }                        
        }
    }
}
