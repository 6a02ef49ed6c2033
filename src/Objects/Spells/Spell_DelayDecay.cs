using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires a bolt that marks what it hits and strikes it only after a delay.
    /// </summary>
    class Spell_DelayDecay : Spell
    {
        public Spell_DelayDecay(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.DelayDecay, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_calling_shoot");
            s_fire_volume = .12f;

            // The bullet plays s_explode2 at s_explode_volume, both when it strikes and on walls.
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_calling_explode");
            s_explode_volume = .12f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/dark_calling_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/dark_calling_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_DelayDecay_Bullet bullet = new Spell_DelayDecay_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
