/*
 * Runs a two-stage cast. The first cast creates a guide bullet with object id 380 that follows the
 * caster and gathers up to four orbiting twig bullets on a random timer. A later cast, or filling
 * all four slots, flings the guide toward the mouse. Shoot decides between creating a guide and
 * launching the unlaunched ones, and the guide removes itself once its owner or every twig is
 * gone.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_TranquilTwig_Single : Spell
    {
        public Spell_TranquilTwig_Single(Updatable owner, Boolean setup, int unique_id_override)
            : base(478, owner, setup, unique_id_override)
		{		}

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/tranquil_twigs_spawn");
            this.s_fire_volume = .1f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/tranquil_twigs_explode");
            this.s_explode_volume = .05f;

            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/tranquil_twigs_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/tranquil_twigs_explode");
            this.particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/tranquil_twigs_spawn");
        }

        /// <summary>
        /// Returns the global cooldown when a new guide is made, and 0 when nothing is cast or when
        /// existing guides were launched instead.
        /// </summary>
        public override float Shoot()
        {
            if (player_owner != null)
            {
                // While the player's gcd is above 0 this branch is skipped and the cast falls
                // through to the ready check below.
                if (((Player)owner).gcd <= 0)
                {
                    // While an unlaunched bullet with object id 380 exists, a cast launches all of
                    // them instead of creating a new guide.
                    if (this.bullets.Exists(bull => bull.unique_object_id == 380 && !((Spell_TranquilTwig_Single_GuideBullet)bull).launched))
                    {
                        this.bullets.FindAll(bull => bull.unique_object_id == 380 && !((Spell_TranquilTwig_Single_GuideBullet)bull).launched).ForEach(temp => ((Spell_TranquilTwig_Single_GuideBullet)temp).Launch());
                        this.ready = false;
                        // Launching sets a cooldown of at least 0.25 so that a new guide cannot
                        // follow at once; a longer cooldown that is already running is kept.
                        if (this.current_cooldown < .25f)
                        {
                            this.current_cooldown = .25f;
                        }
                        this.fire_time = screen_source.time.gameTime;
                        return 0;
                    }
                }
            }
            else
            {
                // Owners that are not players never launch by casting; they do nothing while an
                // unlaunched guide exists, and the guide launches itself once it is full.
                if (this.bullets.Exists(bull => bull.unique_object_id == 380 && !((Spell_TranquilTwig_Single_GuideBullet)bull).launched))
                {
                    return 0;
                }
            }

            if (!CheckReadyAndApplybuffs(false))
            {
                return 0;
            }

            // The guide is built without cast data, and only after FinalizeSetup is it added to
            // this spell's bullet list, which the id 380 checks above search.
            Spell_TranquilTwig_Single_GuideBullet temp2 = new Spell_TranquilTwig_Single_GuideBullet(this, -1, null);
            temp2.FinalizeSetup();
            this.bullets.Add(temp2);

            return GetCurrentGlobalCooldown();
        }
    }

    class Spell_TranquilTwig_Single_GuideBullet : Bullet
    {
        public bool launched;
        private float current_spawn_time;
        public float min_spawn_time = 1;
        public float max_spawn_time = 5;
        private TimeSpan last_spawn_time = TimeSpan.Zero;
        private Spell_TranquilTwig_Single_Bullet[] bullets;
        private float rot_tracker;

        public Spell_TranquilTwig_Single_GuideBullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(380, unique_id_override, source,cast_data)
        {
            // The body uses collision category None and CollisionEvent returns false, so the guide
            // hits nothing; room bounds and the particle trail are turned off.
            CreateStandardBody(Category.None);
            SetBodyPosition();
            bullets = new Spell_TranquilTwig_Single_Bullet[4];
            screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
            // Each spawn delay becomes min_spawn_time (1) plus RandomFloat(1).
            this.max_spawn_time = 1;

            this.handles_room_bounds = false;
            this.use_particle_trail = false;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            rot_tracker += .06f;

            //gain bullets
            if (this.spell_source.owner != null && this.spell_source.owner.body != null && !this.launched)
            {
                if (uber_Misc.has_time_expired(this.current_spawn_time, this.last_spawn_time, time))
                {
                    this.last_spawn_time = time.gameTime;
                    this.current_spawn_time = this.min_spawn_time + Globals.RandomFloat(this.max_spawn_time);

                    int i = this.FindEmptySlot();
                    if (i == -1)
                    {
                        uber_Misc.ApplyBuffs(this.spell_source.owner, this.spell_source, Enums.BuffSourceList.AppliesToCaster);
                        Launch();
                    }
                    else
                    {
                        // Slot i adds i quarter turns, so slots 0 to 3 start at rot_tracker plus
                        // 0, 90, 180 and 270 degrees.
                        Spell_TranquilTwig_Single_Bullet temp = new Spell_TranquilTwig_Single_Bullet(this.spell_source, this, rot_tracker + MathHelper.PiOver2 * i, -1, this.spell_cast_data);
                        temp.FinalizeSetup();
                        this.bullets[i] = temp;
                        this.spell_source.bullets.Add(temp);
                        // Filling the last slot buffs the caster and launches right away rather
                        // than at the next timer expiry.
                        if (this.FindEmptySlot() == -1)
                        {
                            uber_Misc.ApplyBuffs(this.spell_source.owner, this.spell_source, Enums.BuffSourceList.AppliesToCaster);
                            Launch();
                        }
                    }
                }

                if (this.body != null && this.spell_source.owner != null)
                {
                    this.body.Position = this.spell_source.owner.body.Position;
                }
                else
                {
                    Die(true);
                }
            }

            // This check also runs after launch, so a launched guide dies when its owner or the
            // owner's body is gone, or when every twig is removed.
            if (this.spell_source.owner == null || this.spell_source.owner.body == null || AllBulletsDead())
            {
                Die(true);
            }
        }

        /// <summary>
        /// Returns the lowest slot whose twig is null or marked for removal, so the slots of dead
        /// twigs are reused.
        /// </summary>
        private int FindEmptySlot()
        {
            if (bullets[0] == null || bullets[0].remove_me)
            {
                return 0;
            }
            if (bullets[1] == null || bullets[1].remove_me)
            {
                return 1;
            }
            if (bullets[2] == null || bullets[2].remove_me)
            {
                return 2;
            }
            if (bullets[3] == null || bullets[3].remove_me)
            {
                return 3;
            }

            return -1;
        }

        /// <summary>
        /// True only when none of the four slots holds a live twig, which is also the case before
        /// the first twig spawns.
        /// </summary>
        private bool AllBulletsDead()
        {
            if (bullets[0] == null || bullets[0].remove_me)
            {
                if (bullets[1] == null || bullets[1].remove_me)
                {
                    if (bullets[2] == null || bullets[2].remove_me)
                    {
                        if (bullets[3] == null || bullets[3].remove_me)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The launched flag makes repeat calls from Shoot or from a full slot array push the guide
        /// only once.
        /// </summary>
        public void Launch()
        {
            if (this.launched)
            {
                return;
            }

            this.launched = true;
            // Dynamics are reset so that the push toward the mouse, sized by current_bullet_speed,
            // does not add to the guide's earlier motion.
            body.ResetDynamics();
            Vector2 mouse = spell_source.GetMousePositionMeters();
            this.ApplyForce(uber_Misc.GetVectorToVector(this.body.Position, mouse), this.current_bullet_speed);
        }
    }
}
