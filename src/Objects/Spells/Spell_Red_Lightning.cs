/*
 * Defines a spell that fires two lightning bullets back to back, one along the owner's facing and
 * one turned 180 degrees behind it. Setup registers the fire and explode sounds and the hit
 * particle. Shoot adds both bullets to the spell's list and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using UberLibrary;
using Runers;

namespace Runers.Objects.Spells
{
    class Spell_Red_Lightning : Spell
    {
        public Spell_Red_Lightning(Updatable owner, bool setup, int unique_id_override)
            : base(201, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
        }

        public override float Shoot()
        {
            // When the spell is not ready, nothing is fired and 0 is returned in place of a
            // cooldown.
            if (!CheckReadyAndApplybuffs(true)) { return 0; }

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            Spell_Red_Lightning_Bullet b1 = new Spell_Red_Lightning_Bullet(this, owner.body.Rotation, -1, null);
            b1.FinalizeSetup();

            // The second bullet uses the same facing plus 180 degrees, so the two fly in opposite
            // directions.
            Spell_Red_Lightning_Bullet b2 = new Spell_Red_Lightning_Bullet(this, owner.body.Rotation +
                MathHelper.ToRadians(180), -1, null);
            // FinalizeSetup runs on each bullet before it is added to the list.
            b2.FinalizeSetup();

            bullets.Add(b1);
            bullets.Add(b2);

            return GetCurrentGlobalCooldown();
        }
    }
}
