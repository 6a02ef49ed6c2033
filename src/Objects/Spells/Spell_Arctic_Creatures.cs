/*
 * Fires five Spell_Arcane_Creatures_Bullet shots at once, all with the owner's facing: one from
 * the owner's position and four from points flanking it. Shoot returns 0 if the ready check fails.
 * Otherwise it adds the bullets to the spell's list, plays the fire sound at the owner and returns
 * the global cooldown.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Arctic_Creatures : Spell
    {

        public Spell_Arctic_Creatures(Updatable owner, bool setup, int unique_id_override)
            : base(255, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hex_blast_shoot");
            s_fire_volume = 0.07f;
            s_fire_pitch = 1.0f;
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) { return 0; }

            // Each flank point starts 1 or 2 units ahead along the owner's rotation and is rotated
            // about the owner by 90 or -90. The points therefore stay 1 or 2 units from the owner
            // and mirror each other across the facing line.
            Vector2 burst_left = uber_Misc.RotateAboutOrigin(owner.body.Position + uber_Misc.GetDirectionVectorFromRadians(owner.body.Rotation) * 1.0f, owner.body.Position, 90);
            Vector2 burst_left_2 = uber_Misc.RotateAboutOrigin(owner.body.Position + uber_Misc.GetDirectionVectorFromRadians(owner.body.Rotation) * 2.0f, owner.body.Position, 90);
            Vector2 burst_right = uber_Misc.RotateAboutOrigin(owner.body.Position + uber_Misc.GetDirectionVectorFromRadians(owner.body.Rotation) * 1.0f, owner.body.Position, -90);
            Vector2 burst_right_2 = uber_Misc.RotateAboutOrigin(owner.body.Position + uber_Misc.GetDirectionVectorFromRadians(owner.body.Rotation) * 2.0f, owner.body.Position, -90);

            // The centre bullet spawns on the owner, and all five bullets get the owner's current
            // rotation.
            Spell_Arcane_Creatures_Bullet bullet_front = new Spell_Arcane_Creatures_Bullet(this, owner.body.Rotation, owner.body.Position, -1, null);
            // Each bullet is finalized right after it is built, before it joins bullets.
            bullet_front.FinalizeSetup();
            Spell_Arcane_Creatures_Bullet bullet_left = new Spell_Arcane_Creatures_Bullet(this, owner.body.Rotation, burst_left, -1, null);
            bullet_left.FinalizeSetup();
            Spell_Arcane_Creatures_Bullet bullet_left_2 = new Spell_Arcane_Creatures_Bullet(this, owner.body.Rotation, burst_left_2, -1, null);
            bullet_left_2.FinalizeSetup();
            Spell_Arcane_Creatures_Bullet bullet_right = new Spell_Arcane_Creatures_Bullet(this, owner.body.Rotation, burst_right, -1, null);
            bullet_right.FinalizeSetup();
            Spell_Arcane_Creatures_Bullet bullet_right_2 = new Spell_Arcane_Creatures_Bullet(this, owner.body.Rotation, burst_right_2, -1, null);
            bullet_right_2.FinalizeSetup();

            bullets.Add(bullet_front);
            bullets.Add(bullet_left);
            bullets.Add(bullet_left_2);
            bullets.Add(bullet_right);
            bullets.Add(bullet_right_2);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }

    }
}
