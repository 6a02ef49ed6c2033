using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Framework;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// A breakable object: room obstacles (rocks, wood, plants), the objects spells leave behind
    /// (stone rocks, walls, summons) and event props. Its body is in category Cat9, bullets and
    /// placers hurt it through OnHit, and at zero health it breaks with its particle and sound and
    /// rolls its drop table.
    /// </summary>
    public class Destructible : Hittable
    {
        public delegate void EntityContactFunction(Entity entity);
        protected delegate void OnHitSoundFunction(float damage_taken);

        public uber_TextureManager utm;
        /// <summary>
        /// The animation drawn by the base Draw; -1 when the subclass draws itself.
        /// </summary>
        public int texture_idle = -1;
        public int death_particle = -1;

        public int s_die1 = -1, s_die2 = -1, s_die3 = -1, s_die4 = -1, s_die5 = -1;
        public float s_die_volume = 0.1f;
        public int s_hit1 = -1, s_hit2 = -1, s_hit3 = -1;
        public float s_hit_volume = 0.1f;
        protected OnHitSoundFunction on_hit_sound_function = null;

        /// <summary>
        /// Called when a player or enemy body touches this one.
        /// </summary>
        public EntityContactFunction entity_contact_function = null;

        public float base_density = 1f;
        public float base_mass;
        /// <summary>
        /// Set by the room before FinalizeSetup; ApplyPowerLevel turns it into stats.
        /// </summary>
        public int power_level;
        /// <summary>
        /// Damage dealt to an entity that this object hits.
        /// </summary>
        public float damage;
        public float scale = 1f;
        public bool show_combat_text = true;

        /// <summary>
        /// The spell that made this object, or null for room obstacles.
        /// </summary>
        public Spell spell_source;
        public int[] parent_rune_levels = new int[10];
        /// <summary>
        /// Ids of the bullets touching this object, so one bullet hits it once.
        /// </summary>
        public List<int> recently_hit_by;
        /// <summary>
        /// Buffs given to what this object hits (uber_Misc.ApplyBuffs).
        /// </summary>
        public List<Buff> applies_on_touch;

        public Destructible(int unique_id_override)
        {
            unique_instance_id = unique_id_override == -1 ? RoomController.NextDestructibleUniqueID() : unique_id_override;
            updatable_type = UpdatableType.Destructible;
            utm = new uber_TextureManager();
            buffs = new List<Buff>();
            drop_table = new DropTable();
            recently_hit_by = new List<int>();
            applies_on_touch = new List<Buff>();
            status_text_queue = new Queue<uber_String>();
        }

        /// <summary>
        /// Turns power_level into stats. Objects that grow with the floor override it.
        /// </summary>
        public virtual void ApplyPowerLevel()
        {
        }

        /// <summary>
        /// Called once the object is placed: applies the power level and fills the drop table.
        /// </summary>
        public virtual void FinalizeSetup()
        {
            ApplyPowerLevel();
            InitDropTable();
            last_hp = current_hp;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            utm.Update();
            HandleStatusQueue(time);

            if (light != null && body != null)
            {
                light.X = MyPositionInPixels.X;
                light.Y = MyPositionInPixels.Y;
            }

            if (current_hp <= 0 && !remove_me)
            {
                Die();
            }
        }

        public override void Draw(RunersTime time)
        {
            if (body == null)
                return;

            if (texture_idle >= 0)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));
                utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, Color.White,
                    utm.GetCurrentAnimation().use_body_rotation ? body.Rotation : 0f, SpriteEffects.None, 0f, visual_scale);
                screen_source.ScreenManager.SpriteBatch.End();
            }

            DrawHealthbar();
        }

        public void DrawHealthbar()
        {
            if (Globals.enable_enemy_healthbars && hp_bar_enabled && body != null && current_hp < max_hp && current_hp > 0)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,
                    SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));

                Vector2 pos = MyPositionInPixels - new Vector2(13, 18);
                Globals.DrawBar((int)pos.X, (int)pos.Y, 26, 1, current_hp / max_hp, 0, null, DataLoader.UI_white_pixel, Color.Orange, true, screen_source.ScreenManager.SpriteBatch);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override bool OnHit(Updatable obj)
        {
            if (active != ActiveState.Active || remove_me || body == null)
                return false;

            float amount = 0;
            RemoveHealthType type = RemoveHealthType.Touch;
            bool cast_hit_before = false;

            if (obj.updatable_type == UpdatableType.Bullet)
            {
                Bullet bullet = (Bullet)obj;
                if (recently_hit_by.Contains(bullet.unique_instance_id))
                    return false;
                if (!bullet.bullet_data.can_hit_multiple_times && bullet.hit_something)
                    return false;
                recently_hit_by.Add(bullet.unique_instance_id);

                BulletStateRetcode states = ApplyBulletStates(this, ref obj);
                if ((states & BulletStateRetcode.DontHurtEnemy) != BulletStateRetcode.DontHurtEnemy)
                {
                    amount = bullet.damage * GetCurrentDamageInput();
                    cast_hit_before = bullet.spell_cast_data.hit_something;
                    bullet.hit_something = true;
                    bullet.spell_cast_data.hit_something = true;
                }
                type = RemoveHealthType.Bullet;
            }
            else if (obj is Enemy)
            {
                amount = (obj as Enemy).damage * GetCurrentDamageInput();
            }
            else if (obj is Destructible && obj != this)
            {
                amount = (obj as Destructible).damage * GetCurrentDamageInput();
            }
            else
            {
                return false;
            }

            // Hits and kills by the player's spells count in the statistics.
            Player player = obj is Bullet ? (obj as Bullet).spell_source.player_owner : null;
            if (amount > 0)
            {
                RemoveHealth(amount, type);
                if (player != null)
                    player.statistics.DestructibleHit(unique_object_id, amount, (obj as Bullet).spell_source.unique_object_id, cast_hit_before);
                if (show_combat_text)
                    EmitCombatText(amount, obj);
                if (current_hp <= 0)
                {
                    if (player != null)
                        player.statistics.DestructibleKill(unique_object_id);
                    PreDeath(obj);
                    Die();
                    return true;
                }
                if (on_hit_sound_function != null)
                    on_hit_sound_function(amount);
            }
            return true;
        }

        /// <summary>
        /// Keeps solid contact with everything; a player or enemy touching it gets the contact
        /// function.
        /// </summary>
        public virtual bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (remove_me)
                return false;

            if (entity_contact_function != null && b.Body.UserData is Entity)
            {
                entity_contact_function(b.Body.UserData as Entity);
            }
            return true;
        }

        protected void OnHitSoundFunction3(float damage_taken)
        {
            if (s_hit1 >= 0 && s_hit2 >= 0 && s_hit3 >= 0)
            {
                // Full volume from a fifth of the health lost in one hit.
                float volume = max_hp <= 0 || damage_taken / max_hp > 0.2f ? 1f : damage_taken / max_hp * 5f;
                screen_source.PlayRandomSEMSoundEffect(BodyOrLastPosition, s_hit_volume * volume, 1, s_hit1, s_hit2, s_hit3);
            }
        }

        /// <summary>
        /// Breaks with the given killer aiming the death spells.
        /// </summary>
        public void Die(Hittable killer)
        {
            PreDeath(killer);
            Die();
        }

        public override void Die()
        {
            if (remove_me)
                return;

            if (body != null)
            {
                last_position = body.Position;
                DropTable.DropItem(screen_source, body.Position, drop_table);
                screen_source.TriggerPEMParticle(death_particle, MyPositionInPixels);
            }

            List<int> sounds = new List<int>();
            foreach (int s in new int[] { s_die1, s_die2, s_die3, s_die4, s_die5 })
            {
                if (s >= 0)
                    sounds.Add(s);
            }
            if (sounds.Count > 0)
                screen_source.PlayRandomSEMSoundEffect(last_position, s_die_volume, 1, sounds.ToArray());

            for (int i = 0; i < on_death_spells.Count; i++)
            {
                // Death spells keep running on the screen so their bullets finish.
                if (on_death_spells[i] != null)
                {
                    on_death_spells[i].owner = null;
                    screen_source.objects.Add(on_death_spells[i]);
                }
            }

            CleanLight();
            CleanBody();
            remove_me = true;
        }

        #region Stats
        // A destructible has no runes or buffs of its own to scale its stats, so they stay at
        // their base values; rune levels come from the spell that made it.
        public override float GetCurrentCooldown() { return 1f; }
        public override float GetCurrentGlobalCooldown() { return 1f; }
        public override float GetCurrentDamageOutput() { return 1f; }
        public override float GetCurrentDamageInput() { return 1f; }
        public override float GetCurrentCritDamageOutput() { return 1f; }
        public override float GetCurrentCritDamageInput() { return 1f; }
        public override float GetCurrentCritChance() { return 0f; }
        public override float GetCurrentMoveSpeed() { return 1f; }
        public override float GetCurrentDensityMultiplier() { return 1f; }
        public override float GetCurrentBulletSize() { return 1f; }
        public override float GetCurrentBulletSpeed() { return 1f; }
        public override float GetCurrentBulletDensity() { return 1f; }
        public override float GetCurrentBulletDuration() { return 1f; }
        public override float GetCurrentBuffDuration() { return 1f; }
        public override float GetCurrentAccuracy() { return 1f; }
        public override int GetCurrentRuneLevel(int x) { return parent_rune_levels[x]; }
        public override int GetCurrentUnclampedRuneMod(int x) { return parent_rune_levels[x]; }
        #endregion
    }
}
