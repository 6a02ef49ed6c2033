/*
 * Gives damageable objects their hit points, death behaviour and per-bullet states. Damage and
 * healing pass through RemoveHealth, which lets each buff react to a loss and reports the change
 * to the boss handler when this object triggers it. Update stores current_hp into last_hp after
 * the base update, and HPCrossedThreshold compares current health with that stored value. PreDeath
 * casts the on-death spells once, aimed according to death_function. SetBuffBitsFromBuffs rebuilds
 * bullet_states from a buff list.
 */
using System.Collections.Generic;
using System.Collections.Concurrent;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using UberLibrary;

namespace Runers.Objects
{
    public class Hittable : Updatable
    {
        /// <summary>
        /// current_hp is capped at max_hp only when healing, and damage can take it below zero;
        /// last_hp is the health recorded at the end of the previous Update.
        /// </summary>
        public float base_hp = 0, max_hp = 0, current_hp = 0, body_size = 1, last_hp = 0;
        public Point mouse_position = Point.Zero;
        public List<Spell> on_death_spells;
        public DeathFunction death_function = DeathFunction.DoNothing;
        public bool hp_bar_enabled = true;
        public bool boss_handler_triggerer = false;
        public Vector2 last_position = Vector2.Zero;
        public BehaviorManager bm;
        /// <summary>
        /// Falls back to last_position once the physics body is gone.
        /// </summary>
        public Vector2 BodyOrLastPosition { get { if (body != null) return body.Position; else return last_position; } }

        public bool targetable = true;
        public List<BulletState> bullet_states;

        public DropTable drop_table;
        /// <summary>
        /// Keeps PreDeath from casting the on-death spells more than once.
        /// </summary>
        private bool predeath_called = false;
        public Hittable()
            : base()
        {
            on_death_spells = new List<Spell>();
        }
        public virtual void InitDropTable()
        {

        }
        /// <summary>
        /// Clears the functions, weights and data lists together; drop_table must be assigned
        /// before this is called.
        /// </summary>
        public void ClearDropTable()
        {
            drop_table.functions.Clear();
            drop_table.weights.Clear();
            drop_table.data.Clear();
        }
        public virtual void LoadBehaviors()
        {
            // Each call replaces bm with a new, empty BehaviorManager.
            bm = new BehaviorManager();

        }
        public virtual void LoadChampionBehaviors()
        {


        }
        /// <summary>
        /// Returns without effect for DoNothing, after an earlier run, or when the body is gone; in
        /// that last case predeath_called stays false, so a later call with a body could still
        /// fire.
        /// </summary>
        public void PreDeath(Updatable obj = null)
        {
            if (death_function == DeathFunction.DoNothing) return;
            if (predeath_called) return;
            if (body == null) return;
            predeath_called = true;
            
            // Stays zero if obj is of a type none of the branches below handle, and the aim then
            // uses the world origin.
            Vector2 place = Vector2.Zero;
            if (death_function == DeathFunction.CastAtKillerPosition || death_function == DeathFunction.CastOnSelfPosition || death_function == DeathFunction.CastRandomDirection)
            {
                // A random direction or a missing killer both aim at a point near this body,
                // offset on each axis by RandomFloat(10) - 5 so the offset centres on the body.
                if (obj != null && death_function != DeathFunction.CastRandomDirection)
                {
                    // A bullet kill aims at the caster owning the bullet's spell; a buff placer
                    // kill is treated the same way below.
                    if (obj.updatable_type == UpdatableType.Bullet)
                    {
                        Bullet bullet = obj as Bullet;
                        // If the killing spell has no owner, or its owner has no body, a random
                        // nearby point is used instead.
                        if (bullet.spell_source.owner != null && bullet.spell_source.owner.body != null)
                        {
                            place = bullet.spell_source.owner.body.Position;
                        }
                        else place = body.Position + new Vector2(Globals.RandomFloat(10) - 5, Globals.RandomFloat(10) - 5);
                    }
                    if (obj.updatable_type == UpdatableType.Buffplacer)
                    {
                        BuffPlacer buffplacer = obj as BuffPlacer;
                        if (buffplacer.spell_source.owner != null && buffplacer.spell_source.owner.body != null)
                        {
                            place = buffplacer.spell_source.owner.body.Position;
                        }
                        else place = body.Position + new Vector2(Globals.RandomFloat(10) - 5, Globals.RandomFloat(10) - 5);
                    }
                    // Players and enemies aim at their own body position.
                    if (obj.updatable_type == UpdatableType.Player || obj.updatable_type == UpdatableType.Enemy)
                    {
                        Entity ent = obj as Entity;
                        place = ent.body.Position;
                    }
                }
                else place = body.Position + new Vector2(Globals.RandomFloat(10) - 5, Globals.RandomFloat(10) - 5);

                // Turns this body toward place, so an on-death spell that aims by its owner's
                // rotation fires that way.
                body.Rotation = uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(body.Position, place));
                // CastOnSelfPosition sets the screen aim point to this body itself; the other two
                // modes use place, converted through the camera and rounded to whole pixels.
                if (death_function == DeathFunction.CastOnSelfPosition)
                {
                    Vector2 temp = screen_source.Camera.ConvertWorldToScreen(body.Position);
                    mouse_position = new Point(uber_Misc.Round(temp.X), uber_Misc.Round(temp.Y));
                }
                else
                {
                    Vector2 temp = screen_source.Camera.ConvertWorldToScreen(place);
                    mouse_position = new Point(uber_Misc.Round(temp.X), uber_Misc.Round(temp.Y));
                }
                foreach (Spell spell in on_death_spells)
                {
                    if (spell != null)
                    {
                        // Bullets compare shooter_category with their victims' categories to
                        // choose targets; Cat9 stands in when the owner has no body.
                        if (spell.owner.body != null)
                        {
                            spell.shooter_category = spell.owner.body.CollisionCategories;
                        }
                        else spell.shooter_category = Category.Cat9;
                        spell.Shoot();
                    }
                }
            }
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Set after the base update, so until the next Update finishes HPCrossedThreshold
            // compares against the health the last Update ended with.
            last_hp = current_hp;
        }
        public enum RemoveHealthType
        {
            Bullet,
            Buffplacer,
            DoT,
            Touch,
            Self
        }
        public enum DeathFunction
        {
            DoNothing,
            CastAtKillerPosition,
            CastOnSelfPosition,
            CastRandomDirection
        }
        /// <summary>
        /// Positive amounts are damage and negative amounts heal. Zero takes the healing branch,
        /// which leaves current_hp unchanged unless it is above max_hp, when it is capped.
        /// </summary>
        public virtual void RemoveHealth(float amount, RemoveHealthType type)
        {
            //Buff occurs, healthloss based buff occurs, for example taking X% of damage done as healing
            if (amount > 0)
            {
                // Buff reactions run before current_hp changes, so they see the health before this
                // damage.
                if (buffs != null)
                {
                    for (int i = 0; i < buffs.Count; i++)
                    {
                        if (buffs[i].buff_data.reaction_health_loss != null)
                        {
                            buffs[i].buff_data.reaction_health_loss(buffs[i], amount, type);
                        }
                    }
                }
                if (boss_handler_triggerer && screen_source.boss_handler != null)
                {
                    // The boss handler receives the health before the change and the signed
                    // amount, for damage and healing alike.
                    screen_source.boss_handler.ApplyHealthLoss(current_hp, amount);
                }
                current_hp -= amount;
            }
            else //amount is negative aka healing
            {
                if (boss_handler_triggerer && screen_source.boss_handler != null)
                {
                    screen_source.boss_handler.ApplyHealthLoss(current_hp, amount);
                }
                // Healing is capped at max_hp: with max 100, current 90 and amount -20, 90 + 20 =
                // 110 > 100, so current becomes 100.
                if (current_hp - amount > max_hp)
                    current_hp = max_hp;
                else current_hp -= amount;
            }
        }
        /// <summary>
        /// Starts at full health: base, current and max all take hp.
        /// </summary>
        public void SetBaseHP(float hp)
        {
            base_hp = hp;
            current_hp = hp;
            max_hp = hp;
        }
        /// <summary>
        /// Clears bullet_states and adds one state for each matching buff, so the list reflects
        /// only the given buffs; bullet_states must be created before this is called.
        /// </summary>
        public void SetBuffBitsFromBuffs(List<Buff> bufflist)
        {
            bullet_states.Clear();
            //Code for slowburn, dark and fire bit
            foreach (Buff b in bufflist)
            {
                // Buffs with no source are skipped entirely, including the Serpentfolk check
                // below, which otherwise does not use the source.
                if (b.source != null)
                {
                    if (b.source_type == UpdatableType.Spell && b.source.unique_object_id == 2)//Deific assassin
                    {
                        bullet_states.Add(new Buffs.Spell_Deific_Assassin_State());
                    }
                    if (b.source_type == UpdatableType.Spell && b.source.unique_object_id == 62)//Slowburn
                    {
                        Buffs.Spell_Slow_Burn_State new_state = new Buffs.Spell_Slow_Burn_State();
                        // Rune levels at indices 7 and 1 of the source spell are copied into the
                        // state.
                        new_state.dark_rune_level = (b.source as Spell).rune_levels[7];
                        new_state.fire_rune_level = (b.source as Spell).rune_levels[1];
                        bullet_states.Add(new_state);
                    }
                    if (b.source_type == UpdatableType.Spell && b.source.unique_object_id == 34)//Mystic Seas
                    {
                        bullet_states.Add(new Buffs.Spell_Mystic_Seas_State());
                    }
                    // Unlike the other checks, this one matches the buff's own id and does not
                    // require a spell source type.
                    if (b.unique_object_id == 220)//Serpentfolk
                    {
                        Buffs.Race_Serpentfolk_State state = new Buffs.Race_Serpentfolk_State();
                        state.serpentfolk_buff = b as Buffs.Race_Serpentfolk_Buff;
                        bullet_states.Add(state);
                    }
                    if (b.source_type == UpdatableType.Spell && b.source.unique_object_id == 151)//Cull
                    {
                        Buffs.Spell_Cull_State new_state = new Buffs.Spell_Cull_State();

                        // Components 0 and 1 of the source spell become the bonus damage
                        // percentage and the health threshold.
                        new_state.percent_bonus_damage = GetComponent(b.source as Spell, 0);
                        new_state.percent_threshold = GetComponent(b.source as Spell, 1);
                        bullet_states.Add(new_state);
                    }
                }
            }
        }
        /// <summary>
        /// True only when health moved from above percent of max_hp to below it. Example: max 200,
        /// last 110, current 90, percent 0.5 gives 0.55 &gt; 0.5 and 0.45 &lt; 0.5, so true.
        /// Landing exactly on percent, or healing upward, does not count.
        /// </summary>
        public bool HPCrossedThreshold(float percent)
        {
            if (current_hp / max_hp < percent && last_hp / max_hp > percent)
                return true;
            else return false;
        }
    }
}
