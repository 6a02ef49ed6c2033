/*
 * Runs the three-phase shadow wraith boss fight. A prison effect drifts from the room centre to
 * the player, heals them and spawns the wraith; after that, the fight swaps between summon mode
 * and buff-placer mode each time boss health crosses a milestone. Each swap takes several frames:
 * Update moves a shared cloud position toward a target, the cloud flags pause summoning meanwhile,
 * and the Activate methods finish the swap on arrival. Linked minion deaths and buff-placer ticks
 * lower boss health, and health drained from the player by ticks is queued and refunded slowly.
 * Phase 3 clears all minions and fires the corruption spell every frame, and Destroy restores the
 * player's health from before the intro heal.
 */
using System;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;

using FarseerPhysics.SamplesFramework;
using Krypton.Lights;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;

using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Shadow_Wraith_Handler : BossHandler
    {
        /// <summary>
        /// Created only in TriggerBuffplacerMode; TriggerPhase2, BuffplacerTick and
        /// TriggerSummonMode all dereference it, so they rely on at least one buff-placer swap
        /// having happened first.
        /// </summary>
        Enemy_Alternate_Wraith alternate_wraith;
        Enemy_Shadow_Wraith wraith;

        /// <summary>
        /// Ownerless spell built once in the constructor; Update calls its Shoot every frame once
        /// bullet_hell_active is set in phase 3.
        /// </summary>
        Spell_Shadow_Wraith_Corruption bullet_hell_spell;
        bool bullet_hell_active = false;

        int particle_shadow_prison = -1; //boss 3 introduction
        int particle_shadow_wraith = -1; //phase 1 wraith soul that'll create the alternate
        int particle_alternate_wraith_spawn = -1; //phase 1 effect around alternate
        int particle_wraith_hurt = -1; //phase 1, one of the alternates is killed
        int particle_wraith_summon = -1;
        int particle_alternate_die = -1;

        /// <summary>
        /// Random room point the cloud drifts to when buff-placer mode ends, chosen in
        /// TriggerSummonMode away from the player.
        /// </summary>
        Vector2 wraith_reset_target = Vector2.Zero;

        /// <summary>
        /// True while the cloud travels from the wraith to the room centre to set up buff-placer
        /// mode; HandleSummons does nothing meanwhile.
        /// </summary>
        bool wraith_cloud_moving = false;
        /// <summary>
        /// True while the cloud travels from the buff placer to wraith_reset_target to bring the
        /// wraith back; this also pauses summons.
        /// </summary>
        bool wraith_cloud_resetting = false;
        /// <summary>
        /// Shared by both moves: ActivateBuffplacerMode places the buff placer here and
        /// ActivateSummonMode places the wraith here.
        /// </summary>
        Vector2 wraith_cloud_position = Vector2.Zero;

        /// <summary>
        /// Set one second after IntroStart; while true, Update moves prison_position toward the
        /// player until PrisonFound runs.
        /// </summary>
        bool prison_searching = false;
        Vector2 prison_position = Vector2.Zero;

        float next_phase_milestone = 0; //at what boss_health is the next phase after this?
        TimeSpan last_summon_time = TimeSpan.Zero; //so we know when to summon

        //how much time between summons
        float active_summon_time = 3.5F;

        /// <summary>
        /// Interval used while buff-placer mode is on; the shorter active_summon_time applies
        /// otherwise.
        /// </summary>
        float buffplacer_summon_time = 8.0F;
        /// <summary>
        /// Health taken from the player by BuffplacerTick and not yet given back; Update refunds it
        /// at 1/60 per frame.
        /// </summary>
        float player_to_heal = 0;

        /// <summary>
        /// These defaults are overwritten in the constructor from the scaled boss health.
        /// </summary>
        float phase_1_max_life = 1200;
        float phase_2_max_life = 750;
        float phase_1_life_drop = 112.5F;
        float phase_2_life_drop = 112.5F;
        /// <summary>
        /// Player health saved just before the prison heal and restored in Destroy.
        /// </summary>
        float player_original_life = 100;

        public Enemy_Shadow_Wraith_Handler(PhysicsGameScreen screen_source) : base(screen_source)
        {
            Enemy_Shadow_Wraith_SpellData.LoadSpellData();
            rune_affiliation = Runes.Dark;
            tier = 3;
            boss_max_health = Enemy.ApplyLifeScaling(1200);
            boss_health = boss_max_health;

            handler_title = "Zullerandolo";
            handler_subtitle = "The Shadow Wraith";
            ticks.Add(0.625F); //ticks at 62.5%
            ticks.Add(0.25F); //ticks at 25%

            // Phase boundaries match the 62.5% and 25% ticks, and each phase's band is split into
            // four milestone drops.
            phase_1_max_life = boss_max_health;
            phase_2_max_life = phase_1_max_life * 0.625F;

            // If scaling leaves 1200 health, phase 2 starts at 750 and both drops are (1200 - 750)
            // / 4 = (750 - 300) / 4 = 112.5.
            phase_1_life_drop = (phase_1_max_life - phase_2_max_life) / 4F;
            phase_2_life_drop = (phase_2_max_life -  boss_max_health * 0.25F) / 4F;

            // Phase stays 0 through the intro; Update's milestone and summon logic only runs in
            // phases 1 and 2.
            phase = 0;

            particle_shadow_prison = screen_source.RegisterPEMParticle("particles/enemies/darkboss3/wraith_prison");
            particle_shadow_wraith = screen_source.RegisterPEMParticle("particles/enemies/darkboss3/wraith_effect");
            particle_alternate_wraith_spawn = screen_source.RegisterPEMParticle("particles/enemies/darkboss3/wraith_alternate_spawning");
            particle_wraith_hurt = screen_source.RegisterPEMParticle("particles/enemies/darkboss3/wraith_hit");
            particle_wraith_summon = screen_source.RegisterPEMParticle("particles/enemies/darkboss3/wraith_summon");
            particle_buffplacer = screen_source.RegisterPEMParticle("particles/enemies/darkboss3/wraith_buffplacer", ParticleDepth.UnderObjects);
            particle_alternate_die = screen_source.RegisterPEMParticle("particles/enemies/darkboss3/wraith_alternate_die");

            bullet_hell_spell = (Spell_Shadow_Wraith_Corruption)Spell.CreateOwnerlessSpell((int)Utilities.Enums.MasterSpellList.ShadowWraithCorruption, UpdatableType.Enemy, screen_source);
        }

        public override void InitialSpawn(Room room)
        {
            prison_position = room.RoomCenter;
            // The first swap happens once health drops below this, e.g. 1200 - 112.5 = 1087.5.
            next_phase_milestone = ((float)phase_1_max_life) - phase_1_life_drop;
        }
        public override void IntroStart(RunersTime time, object data)
        {
            //find the player location
            ScriptFunction start_search = new ScriptFunction((timee, dataa)=>
            {
                prison_searching = true;
            });
            // Script.CallIn starts the prison search after a delay of 1.0.
            Script.CallIn(screen_source, 1.0F, start_search);
        }

        void PrisonFound()
        {
            screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 5, DataLoader.UI_white_pixel, Color.Black, 0);

            //fully heal the player again, giving battle chance
            player_original_life = RoomController.MyPlayer().current_hp;
            RoomController.MyPlayer().current_hp = RoomController.MyPlayer().max_hp;

            ScriptFunction emit_wraith = new ScriptFunction((time,data)=>{
                TimedEmitter.Emit(screen_source, particle_shadow_wraith, 0.8F, ConvertUnits.ToDisplayUnits(screen_source.current_room.RoomCenter), 1);
            });
            // Timed script with the wraith-soul particle at 1 and FightStart at 2, so the wraith
            // appears after the soul effect.
            Script s = new Script();
            s.AddFunction(emit_wraith, 1);
            s.AddFunction(new ScriptFunction(FightStart), 2);
            screen_source.objects.Add(s);
        }

        public override void FightStart(RunersTime time, object data)
        {
            wraith = new Enemy_Shadow_Wraith(screen_source, -1);
            wraith.ReadyGo(screen_source.current_room.RoomCenter);

            base.FightStart(time, data);
        }

        protected override void PhaseChangeCallback(int next_phase)
        {
            // Only phases 2 and 3 need handler work; other values are ignored.
            if (next_phase == 2)
            {
                TriggerPhase2();
            }
            else if (next_phase == 3)
            {
                TriggerPhase3();
            }
        }

        void TriggerPhase2()
        {
            phase = 2;
            // Both wraiths switch to their phase-2 behaviour sets, so alternate_wraith must
            // already exist here.
            wraith.LoadBehaviors(2);
            alternate_wraith.LoadBehaviors(2);
        }

        bool buffplacer_mode = false;
        Spell_Shadow_Wraith_Buff_Placer buffplacer;
        int particle_buffplacer = -1;

        void TriggerPhase3()
        {
            phase = 3;
            // From now on Update fires bullet_hell_spell every frame; because phase is 3,
            // HandleSummons no longer runs, so no new minions appear after the clear below.
            bullet_hell_active = true;

            //stop all minions spawning
            screen_source.current_room.enemies.ForEach((e) => { if (e is Enemy_Wraith_Mage) { ((Enemy_Wraith_Mage)e).handler = null; } if (e is Enemy_Wraithling) { ((Enemy_Wraithling)e).handler = null; } });

            //then kill them off
            screen_source.current_room.enemies.ForEach((e) => { e.Die(); });
        }

        void HandleSummons()
        {
            // No summons while the cloud is travelling in either direction, so none spawn during a
            // mode swap.
            if (wraith_cloud_moving)
                return;
            if (wraith_cloud_resetting)
                return;

            //how much time until the next summon?
            if (buffplacer_mode)
            {
                // Buff-placer mode waits 8 seconds between summons and normal mode waits 3.5; both
                // count from last_summon_time.
                if (!uber_Misc.has_time_expired(buffplacer_summon_time, last_summon_time, screen_source.time))
                {
                    return;
                } 
            }
            else
            {
                if (!uber_Misc.has_time_expired(active_summon_time, last_summon_time, screen_source.time))
                {
                    return;
                }
            }

            // Stamped before the spawn, so the next interval counts from this summon.
            last_summon_time = screen_source.time.gameTime;

            Enemy enemy = null;
            // RandomInt(2) picks between the two minion kinds; the default branch only logs and
            // skips the summon.
            switch (Globals.RandomInt(2))
            {
                case 0:
                    // Phase 2 passes true to the minion constructors, and only minions summoned
                    // outside buff-placer mode get a handler link.
                    enemy = new Enemy_Wraith_Mage(screen_source, -1, (phase == 2 ? true : false));
                    if (!buffplacer_mode){ ((Enemy_Wraith_Mage)enemy).handler = this; }
                    break;
                case 1:
                    enemy = new Enemy_Wraithling(screen_source, -1, (phase == 2 ? true : false));
                    if (!buffplacer_mode) { ((Enemy_Wraithling)enemy).handler = this; }
                    break;
                default:
                    Globals.ERROR("Unable to spawn correct enemy for darkboss3");
                    return;
            }

            // Spawns at a random room point, with argument 1, and marks it with the summon
            // particle.
            enemy.ReadyGo(screen_source.current_room.RandomPointInRoom(1));

            screen_source.TriggerPEMParticle(particle_wraith_summon, enemy.MyPositionInPixels);
        }

        public void LinkedSummonDie(Enemy summon)
        {
            // Each linked minion death costs the boss that minion's max_hp, passed as both
            // arguments, so killing minions in summon mode pushes health toward the next
            // milestone.
            screen_source.TriggerPEMParticle(particle_wraith_hurt, wraith.MyPositionInPixels);
            ApplyHealthLoss(summon.max_hp, summon.max_hp);
        }

        public void BuffplacerTick()
        {
            // Each tick takes 0.1% of max boss health, e.g. 1.2 at 1200.
            float damage = boss_max_health * 0.001F;
            ApplyHealthLoss(damage, damage);
            float heal_amount = 0.8F;
            // The 0.8 taken here is refunded by Update at 1/60 per frame, so each tick's loss
            // comes back over 48 frames; a player at 0.8 or less is left untouched.
            if (RoomController.MyPlayer().current_hp > heal_amount) //don't heal the player out
            {
                player_to_heal += heal_amount;
                RoomController.MyPlayer().current_hp -= heal_amount; //don't let the player actually get HP, because multiple wraiths and things
            }

            screen_source.TriggerPEMParticle(particle_wraith_hurt, alternate_wraith.MyPositionInPixels);
        }

        void TriggerSummonMode()
        {
            // Starts the return move: the cloud begins at the buff placer and heads to a random
            // point away from the player (arguments 1 and 5). The alternate and the buff placer go
            // at once, and the wraith stays inactive until the cloud arrives.
            wraith_cloud_resetting = true;
            wraith_cloud_position = buffplacer.body.Position;
            wraith_reset_target = screen_source.current_room.RandomPointInRoomAwayFrom(1, RoomController.MyPlayer().body.Position, 5);
            screen_source.TriggerPEMParticle(particle_alternate_die, alternate_wraith.MyPositionInPixels);
            alternate_wraith.Die();
            buffplacer.Die();
        }

        void ActivateSummonMode()
        {
            wraith_cloud_resetting = false;
            // Called by Update once the cloud is within 0.1 of wraith_reset_target; the wraith
            // reappears at the cloud's final position, and FinishInit runs before Activate.
            wraith.body.Position = wraith_cloud_position;
            wraith.bm.FinishInit(wraith);
            wraith.Activate();
        }

        void TriggerBuffplacerMode()
        {
            // Begins the outgoing move: the cloud starts at the wraith, and the alternate is
            // created there with only its draw and texture flags set. The wraith is parked at the
            // origin and deactivated until ActivateSummonMode.
            wraith_cloud_moving = true;
            wraith_cloud_position = wraith.body.Position;
            alternate_wraith = new Enemy_Alternate_Wraith(screen_source, -1);
            alternate_wraith.ReadyGo(wraith.body.Position);
            alternate_wraith.active = ActiveState.Draw | ActiveState.UpdateTexture;
            wraith.body.Position = Vector2.Zero;
            wraith.Deactivate();
            // Existing minions lose their handler link, matching how minions summoned in this mode
            // are never linked.
            screen_source.current_room.enemies.ForEach((e) => { if (e is Enemy_Wraith_Mage) { ((Enemy_Wraith_Mage)e).handler = null; } if (e is Enemy_Wraithling) { ((Enemy_Wraithling)e).handler = null; } });
        }

        void ActivateBuffplacerMode()
        {
            wraith_cloud_moving = false;
            // Called by Update once the cloud reaches the room centre; the buff placer is created
            // there with this handler as its source, and the alternate, only drawn until now, is
            // activated.
            buffplacer = new Spell_Shadow_Wraith_Buff_Placer(this, wraith_cloud_position, -1, null);
            buffplacer.hazard_particle = particle_buffplacer;
            screen_source.objects.Add(buffplacer);

            screen_source.TriggerPEMParticle(particle_wraith_hurt, ConvertUnits.ToDisplayUnits(wraith_cloud_position));
            alternate_wraith.Activate();
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            // Every bullet in the room dies with Die(true), and a buff placer that still exists is
            // removed before the base teardown.
            screen_source.GetAllBulletsInRoom().ForEach((bullet) => { bullet.Die(true); });
            TimedEmitter.Emit(screen_source, particle_alternate_wraith_spawn, 0.75F, ConvertUnits.ToDisplayUnits(screen_source.current_room.RoomCenter), 1);
            if (buffplacer != null)
                buffplacer.Die();

            // Undoes the intro heal by restoring the health saved in PrisonFound, whatever the
            // player's health is now.
            RoomController.MyPlayer().current_hp = player_original_life;

            if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure)
            {
                if (ChallengeLibrary.challenges[(int)MasterChallengeList.Boss1].progress == Progress.Locked) { ChallengeLibrary.challenges[(int)MasterChallengeList.Boss1].progress = Progress.Unlocked; }
            }

            // The secret unlock happens only while it is still locked and RandomInt(100) returns
            // 0; the flag is then passed on to base.Destroy.
            if (BossUnlockableLibrary.boss_unlockables[(int)MasterBossUnlockableList.Dark3].progress == Progress.Locked && Globals.RandomInt(100) == 0)
            {
                secret_unlocked = true;
                BossUnlockableLibrary.boss_unlockables[(int)MasterBossUnlockableList.Dark3].progress = Progress.Unlocked;
            }

            base.Destroy(secret_unlocked);
        }

        public override void Update(RunersTime time)
        {
            if (prison_searching)
            {
                screen_source.TriggerPEMParticle(particle_shadow_prison, ConvertUnits.ToDisplayUnits(prison_position));

                // Each frame the prison steps by a twelfth of GetVectorToVector toward the player;
                // within 0.1 units PrisonFound runs and the search ends.
                prison_position += uber_Misc.GetVectorToVector(prison_position, RoomController.MyPlayer().body.Position) / 12;
                if (Vector2.Distance(prison_position, RoomController.MyPlayer().body.Position) < 0.1F)
                {
                    PrisonFound();
                    prison_searching = false;
                }
            }

            if (wraith_cloud_moving)
            {
                screen_source.TriggerPEMParticle(particle_shadow_wraith, ConvertUnits.ToDisplayUnits(wraith_cloud_position));
                screen_source.TriggerPEMParticle(particle_alternate_wraith_spawn, alternate_wraith.MyPositionInPixels);
                // The cloud steps by a fifteenth of GetVectorToVector toward the room centre;
                // ActivateBuffplacerMode clears wraith_cloud_moving, so arrival is handled once.
                wraith_cloud_position += uber_Misc.GetVectorToVector(wraith_cloud_position, screen_source.current_room.RoomCenter) / 15;

                if (Vector2.Distance(wraith_cloud_position, screen_source.current_room.RoomCenter) < 0.1F)
                {
                    ActivateBuffplacerMode();
                }
            }
            if (wraith_cloud_resetting)
            {
                screen_source.TriggerPEMParticle(particle_shadow_wraith, ConvertUnits.ToDisplayUnits(wraith_cloud_position));
                wraith_cloud_position += uber_Misc.GetVectorToVector(wraith_cloud_position, wraith_reset_target) / 15;

                // ActivateSummonMode clears wraith_cloud_resetting, so arrival is handled once.
                if (Vector2.Distance(wraith_cloud_position, wraith_reset_target) < 0.1F)
                {
                    ActivateSummonMode();
                }
            }
            if (phase == 1 || phase == 2)
            {
                // At most one swap happens per frame, and the drop subtracted is that of the
                // current phase; with 1200 health the milestones run 1087.5, 975, 862.5, 750 and
                // onward.
                if (boss_health < next_phase_milestone)
                {
                    if (buffplacer_mode)
                    {
                        TriggerSummonMode();
                    }
                    else
                    {
                        TriggerBuffplacerMode();
                    }

                    // The fight starts in summon mode, so odd crossings enter buff-placer mode and
                    // even crossings return to summoning.
                    buffplacer_mode = !buffplacer_mode;

                    if (phase == 1) { next_phase_milestone -= phase_1_life_drop; }
                    if (phase == 2) { next_phase_milestone -= phase_2_life_drop; }
                }
            }

            if (phase == 1 || phase == 2)
            {
                HandleSummons();
            }

            if (bullet_hell_active)
            {
                bullet_hell_spell.Shoot();
            }

            if (player_to_heal > 0)
            {
                // Refunds 1/60 of a health point per frame, clamped at max_hp; the last step may
                // take player_to_heal slightly below zero, which ends the refund.
                float to_heal = 1.0F / 60.0F;
                player_to_heal -= to_heal;

                RoomController.MyPlayer().current_hp += to_heal;
                if (RoomController.MyPlayer().current_hp > RoomController.MyPlayer().max_hp)
                {
                    RoomController.MyPlayer().current_hp = RoomController.MyPlayer().max_hp;
                }
            }
        }
    }
}
