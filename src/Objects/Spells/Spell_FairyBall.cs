/*
 * Defines a spell and a bullet. When ready, the spell plays its fire sound and launches one bullet
 * along its owner's facing. A bullet that hits an eligible entity spawns a buff placer on that
 * victim. Setup registers the sounds and three particle effects, which bullets reach through their
 * spell source. Shoot returns zero when not ready and otherwise the global cooldown. The bullet
 * dies on hitting a victim or a wall and reports whether it handled the contact.
 */
using System;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_FairyBall : Spell
    {
        public Spell_FairyBall(Updatable owner, bool setup, int unique_id_override)
            : base(292, owner, setup, unique_id_override)
        {
            
        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/bouncing_boulder_shoot");
            this.s_fire_volume = 0.08f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/bouncing_boulder_explode");
            this.s_explode_volume = 0.10f;

            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/fairy_ball_trail");
            this.particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/fairy_ball_small_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fairy_ball_explode");
        }
        public override float Shoot()
        {
            // A false result from the ready check returns 0, with no sound and no bullet.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);
            // A fresh cast passes -1 as the unique id and null as the cast data.
            Spell_FairyBall_Bullet cast = new Spell_FairyBall_Bullet(this, owner.body.Rotation, -1, null);

            // The bullet is finalized before it joins the bullets list.
            cast.FinalizeSetup();
            bullets.Add(cast);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// A bullet with its body in collision category 3, aimed along a direction. Setting
    /// apply_force_when_finalized defers its push until FinalizeSetup.
    /// </summary>
    class Spell_EminatingHeat_Bullet : Bullet
    {
        public Spell_EminatingHeat_Bullet(Spell source, float direction_radians,
            int unique_id_override, SpellCastData cast_data)
            : base(119, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            base.SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            Spell_EminatingHeat_Buff_Placer cast2;
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (Updatable)b.Body.UserData;
                // A victim that passes the standard check but is not a potential entity victim
                // type still kills the bullet, just without a placer.
                if (Array.Exists(GetPotentialEntityVictimTypes(), (UpdatableType matcher) => matcher == victim.updatable_type))
                {
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode2, spell_source.s_explode_volume);
                    // The placer is tied to the victim and carries this bullet's cast data. It is
                    // added to the screen's objects, not to the spell's bullets.
                    cast2 = new Spell_EminatingHeat_Buff_Placer(spell_source, victim, -1, spell_cast_data);
                    cast2.FinalizeSetup();
                    screen_source.objects.Add(cast2);
                }
                this.Die(false);
                return true;
            }

            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }

            // Returning false means this bullet did not handle the contact.
            return false;
        }

    }

}
