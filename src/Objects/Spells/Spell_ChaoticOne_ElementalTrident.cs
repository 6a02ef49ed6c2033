/*
 * Fires six bullets at once, all starting from the owner's current rotation. Each bullet differs
 * only in its left, fire and center flags. If the spell is not ready, it does nothing and returns
 * a zero cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_ElementalTrident : Spell
    {
        public Spell_ChaoticOne_ElementalTrident(Updatable owner, bool setup, int unique_id_override)
            : base(398, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_helix_shoot"); s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode"); s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/elementalhelix_water_bolt");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/elementalhelix_fire_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
        }

        /// <summary>
        /// The six flag sets are: left fire center, right water center, right fire, right water,
        /// left fire, and left water. Here "right" means left is false and "water" means fire is
        /// false.
        /// </summary>
        public override float Shoot()
        {
            // The argument true is passed straight to CheckReadyAndApplybuffs; when it returns
            // false, no sound plays and no bullets are made.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;
            // The cooldown argument is 0 here, where the other spells pass s_fire_cooldown.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            Spell_ChaoticOne_ElementalTrident_Bullet b =
                    new Spell_ChaoticOne_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = true;
            b.fire = true;
            b.center = true;
            b.FinalizeSetup();
            bullets.Add(b);

            // The variable b is reused for each bullet; each one is added to bullets before b is
            // reassigned.
            b = new Spell_ChaoticOne_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = false;
            b.fire = false;
            b.center = true;
            b.FinalizeSetup();
            bullets.Add(b);

            b = new Spell_ChaoticOne_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = false;
            b.fire = true;
            b.center = false;
            b.FinalizeSetup();
            bullets.Add(b);

            b = new Spell_ChaoticOne_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = false;
            b.fire = false;
            b.center = false;
            b.FinalizeSetup();
            bullets.Add(b);

            b = new Spell_ChaoticOne_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = true;
            b.fire = true;
            b.center = false;
            b.FinalizeSetup();
            bullets.Add(b);

            b = new Spell_ChaoticOne_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = true;
            b.fire = false;
            b.center = false;
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
