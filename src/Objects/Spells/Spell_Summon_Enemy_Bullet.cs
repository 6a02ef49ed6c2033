/*
 * Bullet that wobbles in flight and summons an enemy where it dies. Each Update applies a side
 * force that starts opposite the travel direction with a random turn. Every 0.3 the force
 * reverses, turns again and grows. Die runs SummonEnemy once; it picks an enemy from random packs
 * for the current level and spawns it at the bullet's position.
 */
using System;
using System.Linq;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Joints;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
	class Spell_Summon_Enemy_Bullet : Bullet
	{

		private Vector2 force_direction;
		/// <summary>
		/// Starts at 0.15 and gains 0.03 per flip, so it is 0.24 after three flips.
		/// </summary>
		float force_multiplier = 0.15f;
		TimeSpan force_direction_timer  = TimeSpan.Zero;
		
		public Spell_Summon_Enemy_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(354, unique_id_override, source, cast_data)
		{
			
			CreateStandardBody(Category.Cat3);

			SetBodyPosition();

			SetDirectionRotationStandard(direction_radians);

			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire,spell_source.s_fire_volume,spell_source.s_fire_cooldown);

			this.LoadLight(screen_source, screen_source.mLightTexture, 10.0f, Color.White, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true,true);

			apply_force_when_finalized = true;

			step_network_update = true;
		}

        public override void FinalizeSetup()
        {
            force_direction = -direction;

            // The random draw is shifted down by π/4, so a draw between 0 and π/2 becomes a turn
            // between −45 and +45 degrees.
            UberLibrary.uber_Misc.RotateDirectionVector(ref force_direction, Runers.Utilities.Globals.RandomFloat((float)Math.PI / 2) - (float)Math.PI / 4);
            base.FinalizeSetup();
        }
		public override void Die(bool expired)
        {
            // The remove_me guard keeps the enemy from being summoned twice; base.Die always gets
            // false, whatever was passed in.
            if (!remove_me)
            {
                SummonEnemy();
                base.Die(false);
            }
        }
		
		public override void Update(RunersTime time)
		{
            base.Update(time);

            // The force is applied on every update and is scaled from the base bullet speed.
            ApplyForce(force_direction, base_bullet_speed * force_multiplier);

            if(uber_Misc.has_time_expired(0.3f,force_direction_timer,time))
            {
                force_direction_timer = time.gameTime;
                force_direction = -force_direction;

                UberLibrary.uber_Misc.RotateDirectionVector(ref force_direction, Runers.Utilities.Globals.RandomFloat((float)Math.PI / 2) - (float)Math.PI / 4);
                force_multiplier += 0.03f;
            }
		}
        private void SummonEnemy()
        {
            // A pack is accepted once its difficulty per enemy is at most tries after the
            // increment, which is 11 on the first pass and rises by one each pass. For example,
            // difficulty 30 over amounts {2, 1} gives 10, which is taken on the first pass.
            int tries = 10;
            float difficulty_enemy_ratio_goal = 100;
            // This default is kept only if no pack is returned before the loop ends.
            MasterEnemyList new_enemy = MasterEnemyList.NoviceAirMage;

            while (difficulty_enemy_ratio_goal > tries)
            {
                EnemyPack random_pack = EnemyPackLibrary.GetRandomEnemyPack(50, Globals.current_level);
                if (random_pack != null)
                {
                    int total_amounts = 0;
                    for (int i = 0; i < random_pack.amounts.Count(); i++)
                    {
                        total_amounts += random_pack.amounts[i];
                    }
                    difficulty_enemy_ratio_goal = ((float)random_pack.difficulty / total_amounts);
                    new_enemy = random_pack.enemies[Globals.RandomInt(random_pack.enemies.Count - 1)];
                }
                tries++;
            }


            Enemy summoned = EnemyPackLibrary.SpawnSpecificEnemy(new_enemy, this.screen_source, -1);

            // awarded_xp is set to true on the summoned enemy; a failed spawn only logs an error
            // with the enemy id.
            if (summoned != null)
            {
                summoned.ReadyGo(body.Position);
                summoned.awarded_xp = true;
            }
            else
            {
                Globals.ERROR("Unable to spawn enemy with id " + (int)new_enemy);
            }
        }
	}
}
