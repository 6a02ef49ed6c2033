/*
 * An instant beam bullet that marks the target it hits, plus the Whisking Winds spell.
 * Spell_Wish_Bullet casts its ray from the owner's position inside FinalizeSetup, before
 * base.FinalizeSetup runs, so the hit and any marking happen during setup. On a cross-side hit it
 * removes any Spell_Wish_Buff_Placer the same owner already has on that victim and adds a fresh
 * one. Draw shows the particle beam once and removes the bullet, and Update does nothing.
 * Spell_WhiskingWinds fires one Spell_WhiskingWinds_Bullet along the owner's facing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.SamplesFramework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Wish_Bullet : Bullet
    {
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
        Fixture target_fixture;
        Vector2 target_point;

        public Spell_Wish_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(98, unique_id_override, source, cast_data)
        {
            this.SetDirectionRotationStandard(direction_radians);

            // The owner must have a body when the bullet is constructed.
            this.rayOrigin = source.owner.body.Position;
        }

        public override void FinalizeSetup()
        {
            // Range is read from master_bullet_list at unique_object_id, since the ray is cast
            // here, before base.FinalizeSetup runs.
            this.rayDestination = this.rayOrigin + Vector2.Multiply(this.direction, MasterSpellObject.master_bullet_list[this.unique_object_id].range);

            // Only the fixture chosen by RayCollisionCheck is reported; target_point is set to
            // rayDestination when nothing is hit.
            uber_Misc.RayCast(this.rayOrigin, this.rayDestination, new uber_Misc.RayCompareCallback(RayCollisionCheck), ref this.target_fixture, ref this.target_point, this.screen_source.World);

            if (this.target_fixture != null)
                this.RayCollisionEvent(this.target_fixture, this.target_point);

            base.FinalizeSetup();
        }

        public override bool RayCollisionEvent(Fixture b, Vector2 hit_point)
        {
            // Only cross-side hits count: Cat2 shooters against Cat4 bodies, and Cat4 shooters
            // against Cat2 bodies.
            if (((this.shooter_category == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4) || (this.shooter_category == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2)))
            {
                // Temporary body at the hit point, released by CleanBody before returning.
                Body explodeBody = new Body(this.screen_source.World);
                explodeBody.Position = hit_point;

                this.screen_source.TriggerPEMParticle(spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point));
                this.screen_source.PlaySEMSoundEffect(hit_point, this.spell_source.s_explode, this.spell_source.s_explode_volume, this.spell_source.s_explode_cooldown);

                Updatable victim = (Updatable)b.Body.UserData;

                victim.OnHit(this);

                // A victim removed by the hit gets no placer.
                if (!victim.remove_me)
                {
                    // Finds a placer the same owner already has on this victim; it is killed so
                    // that a repeated hit replaces it.
                    Spell_Wish_Buff_Placer old_placer = this.screen_source.objects.Find(upd => upd is Spell_Wish_Buff_Placer && (upd as Spell_Wish_Buff_Placer).victim == victim && (upd as Spell_Wish_Buff_Placer).spell_source.owner == this.spell_source.owner) as Spell_Wish_Buff_Placer;

                    if (old_placer != null)
                        old_placer.Die();

                    Spell_Wish_Buff_Placer new_placer = new Spell_Wish_Buff_Placer(this.spell_source, victim, -1, this.spell_cast_data);
                    new_placer.FinalizeSetup();
                    this.screen_source.objects.Add(new_placer);
                }

                this.CleanBody(ref explodeBody);
                return true;
            }

            // Bodies in Cat1, All or Cat9 end the ray without any effect.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat9)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Empty override; Draw removes the bullet instead.
        /// </summary>
        public override void Die(bool expired)
        {
        }

        public override void Draw(RunersTime time)
        {
            if (this.remove_me)
                return;

            // Drawn once, because the bullet removes itself right after.
            LightningDrawer.TriggerParticleBeam(this.rayOrigin, this.target_point, 5f, 5f, this.spell_source.particle_trail, this.screen_source);
            this.remove_me = true;
            CleanBody();
        }

        /// <summary>
        /// Empty, since all the work is done in FinalizeSetup and Draw.
        /// </summary>
        public override void Update(RunersTime time)
        {
        }
    }

    class Spell_WhiskingWinds : Spell
    {
        public Spell_WhiskingWinds(Updatable owner, bool setup, int unique_id_override)
            : base(245, owner, setup, unique_id_override)
		{ 
		}

        public override void Setup()
        {
            base.Setup();

            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/whisking_winds");
            this.s_fire_volume = 0.07f;

            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/whisking_winds");
        }

        public override float Shoot()
        {
            if (this.CheckReadyAndApplybuffs())
            {
                // One bullet along the owner's body rotation, with -1 as id override and null cast
                // data.
                Spell_WhiskingWinds_Bullet new_bullet = new Spell_WhiskingWinds_Bullet(this, this.owner.body.Rotation, -1, null);
                new_bullet.FinalizeSetup();
                this.bullets.Add(new_bullet);

                return this.GetCurrentGlobalCooldown();
            }

            return 0.0f;
        }
    }
}
