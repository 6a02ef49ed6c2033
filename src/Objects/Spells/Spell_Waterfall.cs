/*
 * Registers sounds and particles for spell data 51 and fires three Waterfall bullets that all
 * share the owner's facing. One bullet starts at the owner's position. The other two start half a
 * direction vector ahead of the owner, rotated about the owner's position by 90 and by -90. Shoot
 * returns 0 when the spell is not ready.
 */
using Runers.Objects;
using UberLibrary;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    internal class Spell_Waterfall : Spell
    {
        public Spell_Waterfall(Updatable owner, bool setup, int unique_id_override) : base(51, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            //load audio and  particles here, etc
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_fire_volume = 0.15f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_explode");
            s_explode_volume = 0.15f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/waterfall");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/droplet_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // The fire sound plays once for the whole volley instead of once per bullet.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            // The direction vector is halved below to set how far the side bullets start from the
            // owner.
            Vector2 position_difference = uber_Misc.GetDirectionVectorFromRadians(owner.body.Rotation);
            Spell_Waterfall_Bullet temp = new Spell_Waterfall_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            temp.FinalizeSetup();
            bullets.Add(temp);
            // The point is rotated about the owner's position, so the bullet starts beside the
            // owner at the same distance as the forward point.
            Spell_Waterfall_Bullet temp2 = new Spell_Waterfall_Bullet(this, uber_Misc.RotateAboutOrigin(owner.body.Position + position_difference/2, owner.body.Position, 90), owner.body.Rotation, -1, null);
            temp2.FinalizeSetup();
            bullets.Add(temp2);
            Spell_Waterfall_Bullet temp3 = new Spell_Waterfall_Bullet(this, uber_Misc.RotateAboutOrigin(owner.body.Position + position_difference/2, owner.body.Position, -90), owner.body.Rotation, -1, null);
            temp3.FinalizeSetup();
            bullets.Add(temp3);

            // All three bullets share a single global cooldown.
            return GetCurrentGlobalCooldown();
        }
    }
}
