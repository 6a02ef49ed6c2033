/*
 * Builds the spell cast by the goo enemy. Setup registers a charge sound and a trigger sound with
 * their volumes. Each Shoot creates one Spell_GooLaser_Bullet aimed along the owner body's current
 * rotation, finalizes it, adds it to bullets, and plays both sounds at the owner's position.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_GooLaser : Spell
    {
        public Spell_GooLaser(Updatable owner, bool setup = false, int unique_id_override = -1)
            : base(503, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_charge");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_trigger");
            s_explode_volume = 0.03f;
        }

        public override float Shoot()
        {
            // The bullet gets no cast data and the default id of -1. It is finalized right away,
            // before it is added to bullets.
            Spell_GooLaser_Bullet laser = new Spell_GooLaser_Bullet(this, owner.body.Rotation, -1, null);
            laser.FinalizeSetup();
            bullets.Add(laser);
            // The trigger sound plays before the charge sound. Each uses its own cooldown field
            // from the base spell.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode, s_explode_volume, s_explode_cooldown);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return 0;
        }
    }
}
