/*
 * Fires a pair of bullets at one target chosen within the spell's cast range. One bullet is
 * flagged as the left side and the other as the right. Each gets the same target and a path built
 * from the vector between owner and target. It does nothing and returns zero if the spell is not
 * ready.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Mini_Phoenix_Mid_Fractals: Spell
    {
        public Spell_Mini_Phoenix_Mid_Fractals(Updatable owner, bool setup, int unique_id_override)
            : base(328, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fractals_shoot"); s_fire_volume = 0.19f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/fractals_explode"); s_explode_volume = 0.12f; s_explode_cooldown = 2;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/fractals_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fractals_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0f;
            // The target is computed once, so both bullets aim at the same point.
            Vector2 target = GetInstantCastPosition(spell_data.cast_range);
            for (int i = 0; i < 2; i++)
            {
                Spell_Mini_Phoenix_Mid_Fractals_Bullet b =
                    new Spell_Mini_Phoenix_Mid_Fractals_Bullet(this, owner.body.Rotation, -1, null);
                // With i running 0 then 1, bullet 0 gets left_side true and bullet 1 gets false.
                b.left_side = (i < 1) ? true : false;
                b.bullet_index = i % 1;
                b.target = target;
                b.FinalizeSetup();
                // FinalizePathPoints is called after FinalizeSetup and is given the vector from
                // the owner's position to the target.
                b.FinalizePathPoints(uber_Misc.GetVectorToVector(owner.body.Position, target));
                bullets.Add(b);
            }
            
            // The sound plays once per cast, after both bullets are queued.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
