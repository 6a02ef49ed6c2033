/*
 * Defines the shared behaviour of spells owned by an `Updatable`: per-spell settings looked up
 * from the master spell table, cooldown state, and the list of bullets the spell has spawned. The
 * constructor loads `spell_data` by object id and may run `Setup`, which picks the caster's
 * collision category and registers the fizzle effect. A subclass's `Shoot` passes through
 * `CheckReadyAndApplybuffs`, which can fizzle, starts the cooldown and applies caster buffs.
 * `Update` sets `ready` again when the cooldown ends, updates and prunes bullets, and flags an
 * ownerless, empty spell for removal. The stat getters multiply the spell's own values by the
 * owner's, using 1 when there is no owner, and `CreateSpellCastData` captures them for bullets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Renderers;
using UberLibrary;

namespace Runers.Objects
{
    public abstract class Spell : Updatable
    {
        /// <summary>
        /// Entry from `MasterSpellObject.master_spell_list` for this spell's object id; it supplies
        /// the name, icon, cooldowns, cast range, crit values and fizzle chance.
        /// </summary>
        public SpellData spell_data { get; set; }

        /// <summary>
        /// Set only when the owner is a `Player`, and nulled for ownerless spells; aiming code uses
        /// it to choose between the mouse, the demo cursor and enemy behaviour.
        /// </summary>
        public Player player_owner;
        public int owner_object_id;
        /// <summary>
        /// Latched by `BuffsNotSetup`, so buff lists are filled only on the first `Setup` of this
        /// instance.
        /// </summary>
        bool buffs_setup = false;

        /// <summary>
        /// Handles returned by `RegisterPEMParticle`; -1 means no effect has been registered.
        /// </summary>
        public int particle_trail = -1, particle_trail2 = -1, particle_explosion = -1, particle_explosion2 = -1, particle_placer_puddle = -1;

        /// <summary>
        /// Handles returned by `RegisterSEMSoundEffect`, with -1 meaning none; bullets pass them,
        /// along with the matching volume and cooldown, to `PlaySEMSoundEffect`.
        /// </summary>
        public int s_fire = -1, s_fire2 = -1, s_explode = -1, s_explode2 = -1;

        public float s_fire_volume = 1, s_fire2_volume = 1, s_explode_volume = 1, s_explode2_volume = 1;
        public float s_fire_pitch = 0, s_fire2_pitch = 0, s_explode_pitch = 0;
        public int s_explode_cooldown = 0, s_explode2_cooldown = 0, s_fire_cooldown = 0, s_fire2_cooldown = 0;
        public Texture2D texture1, texture2, icon;

        /// <summary>
        /// Game time of the last cast or fizzle; `Update` compares it with `current_cooldown` to
        /// decide when the spell is ready again.
        /// </summary>
        public TimeSpan fire_time;
        /// <summary>
        /// The spell's own level for each rune code 0 to 9; `AddRuneLevel` raises it, and
        /// `GetTotalRuneLevel` adds the owner's levels on top.
        /// </summary>
        public int[] rune_levels = new int[10];

        /// <summary>
        /// Replaced by `spell_data.base_cooldown` in the constructor.
        /// </summary>
        protected float base_cooldown = 1;
        /// <summary>
        /// Length in seconds of the cooldown now running, counted from `fire_time`.
        /// </summary>
        public float current_cooldown = 1;

        protected float base_global_cooldown = 0.25f;

        /// <summary>
        /// Bullets spawned by this spell; it draws, updates, prunes and disposes them itself.
        /// </summary>
        public List<Bullet> bullets;

        public Updatable owner;

        /// <summary>
        /// Chosen in `Setup`; the victim-type methods switch on it.
        /// </summary>
        public Category shooter_category;

        public int fizzle_particle = -1, fizzle_sound = -1;

        public Renderer particle_renderer;

        protected float base_damage = 1;

        /// <summary>
        /// When true, `Update` removes the spell once it has no owner and no bullets, so an
        /// ownerless spell lives until its last bullet is gone.
        /// </summary>
        public bool remove_if_no_bullets_or_owner = true;
        public bool ready = true;

        public List<Buff> applies_on_caster;
        public List<Buff> applies_on_enemy;

        /// <summary>
        /// Multiplied by the owner's matching values in the `GetCurrent*` getters; `duration` feeds
        /// both buff duration and bullet duration.
        /// </summary>
        public float bullet_size = 1, bullet_density = 1, duration = 1, bullet_speed = 1;

        /// <summary>
        /// Multipliers on the base values; `ApplyBossScaling` lowers the damage modifier by 0.5.
        /// </summary>
        public float base_cooldown_modifier = 1;
        public float base_global_cooldown_modifier = 1;
        public float base_damage_modifier = 1;

        /// <summary>
        /// `unique_id_override` of -1 takes a fresh id from `RoomController`; any other value is
        /// reused as given. Passing `setup` as false lets the caller run `Setup` later.
        /// </summary>
        public Spell(int object_id, Updatable owner, bool setup, int unique_id_override)
        {
            updatable_type = UpdatableType.Spell;

            if (unique_id_override == -1)
            {
                unique_instance_id = RoomController.NextSpellUniqueID();
            }
            else
            {
                unique_instance_id = unique_id_override;
            }

            bullets = new List<Bullet>();

            unique_object_id = object_id;
            // `object_id` must be a valid key into the master list; everything below reads from
            // this entry.
            spell_data = MasterSpellObject.master_spell_list[unique_object_id];

            this.owner = owner;
            // Only a `Player` owner fills `player_owner`; `Enemy` and `Destructible` owners are
            // reached through `owner`.
            if (owner != null)
            {
                if (owner.updatable_type == UpdatableType.Player)
                {
                    player_owner = (Player)owner;
                }
            }
            owner_object_id = owner.unique_object_id;
            screen_source = owner.screen_source;

            icon = spell_data.icon;

            name = spell_data.name;
            applies_on_caster = new List<Buff>();
            applies_on_enemy = new List<Buff>();
            // Both cooldowns come from the spell data, overriding the field defaults.
            base_cooldown = spell_data.base_cooldown;
            base_global_cooldown = spell_data.base_global_cooldown;

            // Without `Setup`, `shooter_category` keeps its default and the fizzle handles stay -1
            // until `Setup` is called.
            if (setup)
                Setup();
        }

        public override void Setup()
        {
            // Re-read from the owner because every registration below goes through
            // `screen_source`.
            screen_source = owner.screen_source;

            // An owner body with no category gets one by owner type: `Destructible` gives Cat9,
            // `Enemy` gives Cat4 and `Player` gives Cat2, while other types leave the old value.
            // Otherwise the body's categories are copied as they are, and a combined value makes
            // the victim-type methods return empty arrays.
            if (owner.body.CollisionCategories == Category.None)
            {
                if (owner.updatable_type == UpdatableType.Destructible)
                {
                    shooter_category = Category.Cat9;
                }
                if (owner.updatable_type == UpdatableType.Enemy)
                {
                    shooter_category = Category.Cat4;
                }
                if (owner.updatable_type == UpdatableType.Player)
                {
                    shooter_category = Category.Cat2;
                }
            }
            else
            {
                shooter_category = owner.body.CollisionCategories;
            }

            // Registered for `SpellCastFizzles`, which triggers the particle and plays the sound
            // at the owner.
            fizzle_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/fizzle");
            fizzle_sound = screen_source.RegisterSEMSoundEffect("sfx/spells/fizzle");
        }

        /// <summary>
        /// The base cast spawns nothing. It returns 0 when the spell is not ready or fizzles, and
        /// otherwise the global cooldown, which can be -1.
        /// </summary>
        public virtual float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            return GetCurrentGlobalCooldown();
        }

        public override void Draw(RunersTime time)
        {
            for (int a = 0; a < bullets.Count; a++)
            {
                // Bullets flagged for removal but not yet pruned by `Update` are skipped.
                if (!bullets[a].remove_me)
                    bullets[a].Draw(time);
            }
        }

        public override void Update(RunersTime time)
        {
            // When `current_cooldown` has elapsed since `fire_time`, as judged by
            // `uber_Misc.has_time_expired`, the spell becomes castable again.
            if (!ready && uber_Misc.has_time_expired(current_cooldown, fire_time, time))
            {
                ready = true;
            }

            // After `RemoveAt`, `a--` makes the next pass revisit the same slot. For example, with
            // [A removed, B], A is dropped, `a` goes -1 then 0, and B is updated in the same
            // frame.
            for (int a = 0; a < bullets.Count; a++)
            {
                if (bullets[a].remove_me)
                {
                    bullets.RemoveAt(a);
                    a--;
                }
                else
                {
                    bullets[a].Update(time);
                }
            }

            // An ownerless spell is removed only after its last bullet is pruned, and only when
            // `remove_if_no_bullets_or_owner` allows it.
            if (owner == null && bullets.Count == 0 && remove_if_no_bullets_or_owner)
            {
                remove_me = true;
            }
        }

        /// <summary>
        /// Use this to check if a spell is ready. It will also handle all post-check actions be it success or failure
        /// </summary>
        protected bool CheckReadyAndApplybuffs(bool apply_self_buffs = true)
        {
            // Readiness is checked first, so the fizzle roll happens only on castable attempts; a
            // fizzle has already started the cooldown inside `SpellCastFizzles`.
            if (!ready || SpellCastFizzles())
                return false;

            // The cooldown is computed before caster buffs are applied, so buffs granted by this
            // cast do not change this cast's cooldown.
            SetSpellShotTimings();

            if (apply_self_buffs)
            {
                uber_Misc.ApplyBuffs(owner, this, BuffSourceList.AppliesToCaster);
            }

            return true;
        }

        /// <summary>
        /// Puts the spell on a cooldown of seconds from now, unless a longer one is running.
        /// </summary>
        public void SetCooldownIfLess(float seconds)
        {
            // While `ready` is true, any value starts a cooldown. Otherwise the new length
            // replaces the running one only if it is longer, and the clock restarts from now.
            // Lengths are compared, not remaining time: with 2 running, 3 restarts a 3-second
            // cooldown from now and 1 changes nothing.
            if (ready || current_cooldown < seconds)
            {
                ready = false;
                fire_time = screen_source.time.gameTime;
                current_cooldown = seconds;
            }
        }

        public void SetSpellShotTimings()
        {
            // Shared by real casts and fizzles: it stamps the time, fixes the cooldown length and
            // blocks casting.
            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();
            ready = false;
        }

        public override float GetCurrentCooldown()
        {
            // For example, a base of 2 with modifier 0.5 and an owner factor of 1.2 gives 2 × 0.5
            // × 1.2 = 1.2 seconds.
            return (base_cooldown * base_cooldown_modifier) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

        public override float GetCurrentGlobalCooldown()
        {
            // Callers receive -1 from `Shoot` in this case instead of a cooldown length.
            if (base_global_cooldown == 0)
                return -1; // This implies that the spell cannot have a GCD under any circumstances.

            return (base_global_cooldown * base_global_cooldown_modifier) * (owner == null ? 1 : owner.GetCurrentGlobalCooldown());
        }

        public virtual float GetBulletDamage()
        {
            // Damage is base × modifier × the owner's damage output.
            return base_damage * base_damage_modifier *
                owner.GetCurrentDamageOutput();
        }

        public override float GetCurrentBulletSize()
        {
            return bullet_size * (owner == null ? 1 : owner.GetCurrentBulletSize());
        }

        public override float GetCurrentBulletSpeed()
        {
            return bullet_speed * (owner == null ? 1 : owner.GetCurrentBulletSpeed());
        }

        public override float GetCurrentBulletDensity()
        {
            return bullet_density * (owner == null ? 1 : owner.GetCurrentBulletDensity());
        }

        public override float GetCurrentBuffDuration()
        {
            return duration * (owner == null ? 1 : owner.GetCurrentBuffDuration());
        }

        public override float GetCurrentBulletDuration()
        {
            // Uses the same `duration` field as `GetCurrentBuffDuration`, scaled by the owner's
            // bullet-duration factor instead.
            return duration * (owner == null ? 1 : owner.GetCurrentBulletDuration());
        }

        public override float GetCurrentDamageOutput()
        {
            // Leaves out `base_damage`; `CreateSpellCastData` stores this value as the cast's
            // `base_damage_modifier`.
            return base_damage_modifier * 
                (owner == null ? 1 : owner.GetCurrentDamageOutput());
        }

        public virtual float GetCurrentRange()
        {
            return spell_data.cast_range;
        }

        public int GetTotalRuneLevel(int rune_code)
        {
            // With no owner, only the spell's own level counts.
            if (owner == null)
                return rune_levels[rune_code];

            // Own level plus the owner's level plus the owner's unclamped modifier; for example, 1
            // + 2 + (-1) = 2.
            int new_val = rune_levels[rune_code] + owner.GetCurrentRuneLevel(rune_code);
            new_val += owner.GetCurrentUnclampedRuneMod(rune_code);
            return new_val;
        }

        public override float GetCurrentCritDamageOutput()
        {
            return spell_data.base_crit_damage * (owner == null ? 1 : owner.GetCurrentCritDamageOutput());
        }

        public override float GetCurrentCritChance()
        {
            // Additive rather than multiplicative; `CreateSpellCastData` compares the result with
            // `Globals.RandomFloat(100)`.
            return spell_data.base_crit_chance + (owner == null ? 0 : owner.GetCurrentCritChance());
        }


        /// <summary>
        /// Returns TRUE if successfully added the rune to the spell.
        /// Returns FALSE if failed to add the rune, either because there is no space for the rune,
        /// or because the spell is at max for the rune
        /// </summary>
        public bool AddRuneLevel(Runes rune)
        {
            // Every branch follows the same rule: raise `rune_levels[code]` by one if it is below
            // `owner.component_bounds[code].Y`. Codes outside 0 to 9, or levels already at the
            // bound, return false.
            int rune_code = (int)rune;

            if (rune_code == 0) // FIRE
            {
                if (rune_levels[0] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[0]++;
                    return true;
                }
            }

            else if (rune_code == 1) // ICE
            {
                if (rune_levels[1] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[1]++;
                    return true;
                }
            }

            else if (rune_code == 2) // LIGHTNING
            {
                if (rune_levels[2] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[2]++;
                    return true;
                }
            }

            else if (rune_code == 3) // KINETICS
            {
                if (rune_levels[3] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[3]++;
                    return true;
                }
            }

            else if (rune_code == 4) // EXTERRANA
            {
                if (rune_levels[4] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[4]++;
                    return true;
                }
            }

            else if (rune_code == 5) // NATURA
            {
                if (rune_levels[5] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[5]++;
                    return true;
                }
            }

            else if (rune_code == 6) // BOND
            {
                if (rune_levels[6] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[6]++;
                    return true;
                }
            }

            else if (rune_code == 7) // VITAE
            {
                if (rune_levels[7] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[7]++;
                    return true;
                }
            }

            else if (rune_code == 8) // MIND
            {
                if (rune_levels[8] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[8]++;
                    return true;
                }
            }

            else if (rune_code == 9) // VOID
            {
                if (rune_levels[9] < owner.component_bounds[rune_code].Y)
                {
                    rune_levels[9]++;
                    return true;
                }
            }

            return false;
        }

        protected Vector2 GetInstantCastPosition(float range)
        {
            Vector2 new_point = Vector2.Zero;

            if (player_owner != null)
            {
                // A demo player aims at `demo_cursor` converted from screen to world, and a live
                // player aims at the mouse in meters. Both go to `VectorToVectorMaximum` with
                // `range`, starting from the caster's body.
                if (player_owner.demo)
                {
                    new_point = uber_Misc.VectorToVectorMaximum(player_owner.body.Position,
                    screen_source.Camera.ConvertScreenToWorld(
                    new Vector2(player_owner.demo_cursor.X, player_owner.demo_cursor.Y)), range);
                }
                else
                {
                    new_point = uber_Misc.VectorToVectorMaximum(player_owner.body.Position,
                    GetMousePositionMeters(), range);
                }
            }
            else
            {
                // Any owner that is not a player is treated as an `Enemy` here, aiming at its
                // current behaviour's `cursor_point`.
                BehaviorManager bm = (owner as Enemy).bm;
                new_point = uber_Misc.VectorToVectorMaximum((owner as Enemy).body.Position,
                    bm.GetCurrentBehavior().cursor_point, range);
            }

            return new_point;
        }

        public Vector2 GetMousePositionPixels()
        {
            if (player_owner != null)
            {
                if (player_owner.demo)
                {
                    return new Vector2(player_owner.demo_cursor.X, player_owner.demo_cursor.Y);
                }
                else
                {
                    // Live players read the raw mouse state from the screen manager's input.
                    var mouse = (screen_source.ScreenManager._input.MouseState);
                    return new Vector2(mouse.X, mouse.Y);
                }
            }
            else
            {
                // An enemy's aim point is its target's world position converted to screen pixels;
                // with no target or no target body it falls through to zero.
                if (owner.updatable_type == UpdatableType.Enemy)
                {
                    BehaviorManager bm = (owner as Enemy).bm;

                    if (bm.GetCurrentBehavior().target != null && bm.GetCurrentBehavior().target.body != null)
                        return screen_source.Camera.ConvertWorldToScreen(bm.GetCurrentBehavior().target.body.Position);
                }
                else if (owner.updatable_type == UpdatableType.Destructible)
                {
                    return new Vector2((owner as Destructible).mouse_position.X, (owner as Destructible).mouse_position.Y);
                }

            }

            // Returned when there is no aim point to report.
            return Vector2.Zero;
        }



        public Vector2 GetMousePositionMeters()
        {
            // Converts the pixel aim point back to world meters with the camera.
            return screen_source.Camera.ConvertScreenToWorld(GetMousePositionPixels());
        }

        public bool CursorOutsideRoom()
        {
            // The cursor counts as outside when it is within 32 pixels of the left, right or
            // bottom edge, or within 112 pixels of the top, of the virtual resolution. For
            // example, (20, 200) returns true.
            Vector2 pos = GetMousePositionPixels();

            if (pos.X < 32 || pos.X > Resolution.VWidth - 32)
            {
                return true;
            }

            if (pos.Y < 112 || pos.Y > Resolution.VHeight - 32)
            {
                return true;
            }

            return false;
        }

        public UpdatableType[] GetPotentialEntityVictimTypes()
        {
            // Maps the caster's category to the entity types it can hit; an unmatched category
            // returns an empty array.
            if (shooter_category == Category.Cat2)
            {
                UpdatableType[] temp = { UpdatableType.Enemy };
                return temp;
            }
            else if (shooter_category == Category.Cat4)
            {
                UpdatableType[] temp = { UpdatableType.Player };
                return temp;
            }
            else if (shooter_category == Category.Cat9)
            {
                UpdatableType[] temp = { UpdatableType.Enemy, UpdatableType.Player };
                return temp;
            }
            else
            {
                UpdatableType[] temp = { };
                return temp;
            }
        }

        public UpdatableType[] GetPotentialAllVictimTypes()
        {
            // Same mapping as above, with `Destructible` added to every non-empty result.
            if (shooter_category == Category.Cat2)
            {
                UpdatableType[] temp = { UpdatableType.Enemy, UpdatableType.Destructible };
                return temp;
            }
            else if (shooter_category == Category.Cat4)
            {
                UpdatableType[] temp = { UpdatableType.Player, UpdatableType.Destructible };
                return temp;
            }
            else if (shooter_category == Category.Cat9)
            {
                UpdatableType[] temp = { UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Destructible };
                return temp;
            }
            else
            {
                UpdatableType[] temp = { };
                return temp;
            }
        }

        /// <summary>
        /// Returns TRUE if the spell fizzles
        /// </summary>
        public bool SpellCastFizzles()
        {
            // The total chance is the spell's own chance plus the `fizzle_chance` of every buff on
            // the owner.
            float fizzle_chance = spell_data.fizzle_chance;

            if (owner.buffs != null)
            {
                for (int a = 0; a < owner.buffs.Count; a++)
                {
                    fizzle_chance += owner.buffs[a].fizzle_chance;
                }
            }

            if (Globals.RandomFloat() < fizzle_chance)
            {
                // A fizzle costs the full cooldown, just as a successful cast does.
                SetSpellShotTimings();
                screen_source.TriggerPEMParticle(fizzle_particle, owner.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(owner.body.Position, fizzle_sound, 0.1f, 1);
                return true;
            }

            return false;
        }


        public void Dispose()
        {
            // Bullet bodies are disposed and nulled, and the bullets flagged, so the next `Update`
            // prunes them.
            RoomChangeCallback();

            foreach (Bullet b in bullets)
            {
                if (b.body != null)
                {
                    b.body.Dispose();
                    b.body = null;
                }
                b.remove_me = true;
            }
        }

        /// <returns>
        /// Returns the created ownerless spell
        /// </returns>
        public static Spell CreateOwnerlessSpell(int spell_obj_id, UpdatableType owner_type,
            PhysicsGameScreen screen, int unique_id_override = -1)
        {
            // An owner of the requested type is supplied because the constructor and `Setup` read
            // its `screen_source` and body; other types leave it null.
            Updatable owner = null;

            if (owner_type == UpdatableType.Player)
            {
                owner = RoomController.MyPlayer();
            }
            else if (owner_type == UpdatableType.Enemy)
            {
                owner = new Enemy_Rat(screen, -1);
                owner.LoadContent();
            }
            else if (owner_type == UpdatableType.Destructible)
            {
                owner = new Destructible(-1);
                owner.LoadContent();
            }

            // Builds the spell through the table's `CreateInstance` delegate with `setup` true.
            Spell spell = MasterSpellObject.master_spell_list[spell_obj_id].CreateInstance.Invoke(owner, true, unique_id_override);

            if (spell != null)
            {
                // Once the spell exists, the owner's body is cleaned and both owner links are
                // cleared. Getters then use factor 1, and `Update` removes the spell when its
                // bullets run out.
                owner.CleanBody();
                spell.owner = null;
                spell.player_owner = null;

                // Added to the screen's object list so the screen updates it from here on.
                screen.objects.Add(spell);
                return spell;
            }

            return null;
        }

        public void ApplyBossScaling()
        {
            base_damage_modifier -= .5f;
        }

        /// <summary>
        /// Returns TRUE if the buffs haven't been set up yet.
        /// </summary>
        public bool BuffsNotSetup()
        {
            // Only the first call returns true; later calls return false.
            if (buffs_setup)
                return false;

            buffs_setup = true;
            return true;
        }

        /// <summary>
        /// Returns packaged data on the spell cast.
        /// </summary>
        public SpellCastData CreateSpellCastData()
        {
            SpellCastData s = new SpellCastData();
            int i = 0;

            // Totals for all ten rune codes, each computed through `GetTotalRuneLevel`.
            for (i = 0; i < 10; i++)
            {
                s.rune_levels[i] = GetTotalRuneLevel(i);
            }

            Hittable owner_cast = owner as Hittable;

            if (owner != null)
            {
                // Copies the owner's bullet states, then the level of the first trait found of
                // each of the three types.
                if (owner != null && owner_cast.bullet_states != null) // basically for demo
                {
                    s.bullet_states.AddRange(owner_cast.bullet_states);

                    // Check if we need to add modifiers of traits
                    if ((owner_cast as Entity).traits.Count > 0)
                    {
                        Trait check = (owner_cast as Entity).traits.Where(x => x.runers_trait.type == MasterTraitList.ArmorPiercing).FirstOrDefault();
                        if (check != null)
                        {
                            s.armorPiercingRank = check.level;
                        }

                        check = (owner_cast as Entity).traits.Where(x => x.runers_trait.type == MasterTraitList.PreciseMovements).FirstOrDefault();
                        if (check != null)
                        {
                            s.preciseMovementsRank = check.level;
                        }

                        check = (owner_cast as Entity).traits.Where(x => x.runers_trait.type == MasterTraitList.Exterminator).FirstOrDefault();
                        if (check != null)
                        {
                            s.exterminatorRank = check.level;
                        }
                    }
                }
                else
                {
                    // An owner with no bullet states gets an empty list.
                    s.bullet_states = new List<BulletState>();
                }

                s.component_bounds = owner_cast.component_bounds;
            }

            s.base_damage_modifier = GetCurrentDamageOutput();
            s.base_crit_damage_modifier = GetCurrentCritDamageOutput();
            s.base_crit_chance_modifier = GetCurrentCritChance();

            s.bullet_density = GetCurrentBulletDensity();
            s.bullet_size = GetCurrentBulletSize();
            s.bullet_speed = GetCurrentBulletSpeed();

            // Crit is rolled once per cast-data object, so every bullet sharing it shares the
            // result.
            if (Globals.RandomFloat(100) < GetCurrentCritChance())
            {
                s.is_crit = true;
            }

            return s;
        }
    }
}
