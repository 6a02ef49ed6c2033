/*
 * Runs the player character in a Farseer physics world: its movement, spell casting, damage,
 * buffs, experience and sprite animation. The constructor fills fixed-size rune and spell slot
 * lists, and PlayerSetup must then run against a PhysicsGameScreen to create the body, register
 * animations and reset cooldowns, buffs and traits. HandleInput turns keys and the mouse into
 * force and casts through TryShootSpell, and Update advances the global cooldown, spells, buffs
 * and queued level-ups. Draw picks an animation from facing and velocity. The gcd/ready/fire_time
 * trio, the recently_hit_by list shared by OnHit and SeparationEvent, and the locked flag gating
 * input, damage and force link these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UberLibrary;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;

using Runers.Objects.Buffs;

namespace Runers.Objects
{
    public class Player : Entity
    {
        /// <summary>
        /// Holds every sprite animation registered in PlayerSetup. The integer fields at the end of
        /// the class are indices into it, and Draw switches its standard animation each frame.
        /// </summary>
        public UberLibrary.uber_TextureManager utm;
        public PlayerStats statistics;

        /// <summary>
        /// Set by Lock and cleared by Unlock. While true, HandleInput, OnHit, RemoveHealth and
        /// ApplyForce all return without acting.
        /// </summary>
        private bool locked;
        private Texture2D player_tex;
        public Player(int unique_id_override)
        {
            // -1 means no fixed id was requested, so the next player id is taken from
            // RoomController.
            if (unique_id_override == -1)
                unique_instance_id = RoomController.NextPlayerUniqueID();
            else
                unique_instance_id = unique_id_override;

            updatable_type = UpdatableType.Player;

            utm = new uber_TextureManager();
            status_text_queue = new Queue<uber_String>();
            recently_hit_by = new List<int>();

            buff_placer_tick_times = new List<TimeSpan>();
            buffs = new List<Buff>();

            // Runes and spells are fixed slot lists filled with nulls, not growable lists. Code
            // indexes them by slot (AddRune scans 16, SpellIndex addresses the spell slots), so
            // Count stays 16 and 8 and an empty slot is null.
            runes = new List<Rune>(16) {null,null,null,null,null,null,null,null,null,null,null,null,null,null,null,null};
            spells = new List<Spell>(8) {null,null,null,null,null,null,null,null};
            spellSelection = SpellSelection.Left;
            spellSelectionChanged = false;

            statistics = new PlayerStats();
            bullet_states = new List<BulletState>();

            max_hp = 100;
            current_hp = max_hp;
            name = "Player";
            base_move_speed = 60.0f;
            base_density = 1.0f;
            body_size = 0.5f;
        }
        /* Adds a body and physics to the PhysicsGameScreen and self */
        public void PlayerSetup(PhysicsGameScreen screensource)
        {
            // Must run before anything below, since RecalculateStats, the body factory and content
            // loading all go through screen_source.
            screen_source = screensource;

            // Called while body may still be null, so only density and buff bits are computed
            // here. The body branch is skipped until the final RecalculateStats below.
            RecalculateStats();

            // The circle's radius is body_size and its density base_density. The fixture created
            // here is the one PlayerResetBody later casts back to a CircleShape.
            body = FarseerPhysics.Factories.BodyFactory.CreateCircle(screen_source.World, body_size, base_density);
            body.IsStatic = false;
            body.Friction = 0.2f;
            body.LinearDamping = 5.0f;
            body.AngularDamping = 1.0f;

            body.CollisionCategories = Category.Cat2;
            // Farseer calls these on contact start and end. The handlers filter by the other
            // body's collision category, and UserData = this lets other bodies' handlers reach
            // this Player.
            body.OnCollision += CollisionEvent;
            body.OnSeparation += SeparationEvent;
            body.UserData = this;
            body.SleepingAllowed = false;

            // The mass at default density is kept as the base. RecalculateStats multiplies it by
            // the density multiplier and PlayerResetBody rescales it with the radius.
            base_mass = body.Mass;

            die_particle = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            stunned_particle = screen_source.RegisterPEMParticle("particles/xml/stunned_particle");
            banished_particle = screen_source.RegisterPEMParticle("particles/xml/banish_particle");

            player_tex = screen_source.ScreenManager.Content.Load<Texture2D>("Character/player");

            // All animations share one sheet and frame layout. The Point arguments choose sheet
            // cells, so stand poses differ only in the X column (facing) on row 0.
            a_standup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 3, Y = 0 });
            a_standright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 2, Y = 0 });
            a_standdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 0 });
            a_standleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 1, Y = 0 });

            a_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 3, Y = 6 });
            a_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 2, Y = 6 });
            a_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 6 });
            a_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 1, Y = 6 });

            // Walk cycles step through columns 0, 1, 2, 1 so the middle frame repeats and the loop
            // plays back and forth.
            a_walkup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 4 }, new Point() { X = 1, Y = 4 }, new Point() { X = 2, Y = 4 }, new Point() { X = 1, Y = 4 });
            utm.SetSpeed(a_walkup, 0.25f);
            a_walkright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 3 }, new Point() { X = 1, Y = 3 }, new Point() { X = 2, Y = 3 }, new Point() { X = 1, Y = 3 });
            utm.SetSpeed(a_walkright, 0.25f);
            a_walkdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 1 }, new Point() { X = 1, Y = 1 }, new Point() { X = 2, Y = 1 }, new Point() { X = 1, Y = 1 });
            utm.SetSpeed(a_walkdown, 0.25f);
            a_walkleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 2 }, new Point() { X = 1, Y = 2 }, new Point() { X = 2, Y = 2 }, new Point() { X = 1, Y = 2 });
            utm.SetSpeed(a_walkleft, 0.25f);

            // Walk-while-shooting animations use four distinct columns and one row for each
            // pairing of walk direction and aim direction.
            a_walkdown_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 7 }, new Point() { X = 1, Y = 7 }, new Point() { X = 2, Y = 7 }, new Point() { X = 3, Y = 7 });
            utm.SetSpeed(a_walkdown_shootdown, 0.25f);
            a_walkdown_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 8 }, new Point() { X = 1, Y = 8 }, new Point() { X = 2, Y = 8 }, new Point() { X = 3, Y = 8 });
            utm.SetSpeed(a_walkdown_shootleft, 0.25f);
            a_walkdown_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 9 }, new Point() { X = 1, Y = 9 }, new Point() { X = 2, Y = 9 }, new Point() { X = 3, Y = 9 });
            utm.SetSpeed(a_walkdown_shootright, 0.25f);
            a_walkdown_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 10 }, new Point() { X = 1, Y = 10 }, new Point() { X = 2, Y = 10 }, new Point() { X = 3, Y = 10 });
            utm.SetSpeed(a_walkdown_shootup, 0.25f);
            a_walkleft_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 11 }, new Point() { X = 1, Y = 11 }, new Point() { X = 2, Y = 11 }, new Point() { X = 3, Y = 11 });
            utm.SetSpeed(a_walkleft_shootdown, 0.25f);
            a_walkleft_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 12 }, new Point() { X = 1, Y = 12 }, new Point() { X = 2, Y = 12 }, new Point() { X = 3, Y = 12 });
            utm.SetSpeed(a_walkleft_shootleft, 0.25f);
            a_walkleft_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 13 }, new Point() { X = 1, Y = 13 }, new Point() { X = 2, Y = 13 }, new Point() { X = 3, Y = 13 });
            utm.SetSpeed(a_walkleft_shootright, 0.25f);
            a_walkleft_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 14 }, new Point() { X = 1, Y = 14 }, new Point() { X = 2, Y = 14 }, new Point() { X = 3, Y = 14 });
            utm.SetSpeed(a_walkleft_shootup, 0.25f);
            a_walkright_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 15 }, new Point() { X = 1, Y = 15 }, new Point() { X = 2, Y = 15 }, new Point() { X = 3, Y = 15 });
            utm.SetSpeed(a_walkright_shootdown, 0.25f);
            a_walkright_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 17 }, new Point() { X = 1, Y = 17 }, new Point() { X = 2, Y = 17 }, new Point() { X = 3, Y = 17 });
            utm.SetSpeed(a_walkright_shootleft, 0.25f);
            a_walkright_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 16 }, new Point() { X = 1, Y = 16 }, new Point() { X = 2, Y = 16 }, new Point() { X = 3, Y = 16 });
            utm.SetSpeed(a_walkright_shootright, 0.25f);
            a_walkright_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 18 }, new Point() { X = 1, Y = 18 }, new Point() { X = 2, Y = 18 }, new Point() { X = 3, Y = 18 });
            utm.SetSpeed(a_walkright_shootup, 0.25f);
            a_walkup_shootdown = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 19 }, new Point() { X = 1, Y = 19 }, new Point() { X = 2, Y = 19 }, new Point() { X = 3, Y = 19 });
            utm.SetSpeed(a_walkup_shootdown, 0.25f);
            a_walkup_shootleft = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 20 }, new Point() { X = 1, Y = 20 }, new Point() { X = 2, Y = 20 }, new Point() { X = 3, Y = 20 });
            utm.SetSpeed(a_walkup_shootleft, 0.25f);
            a_walkup_shootright = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 21 }, new Point() { X = 1, Y = 21 }, new Point() { X = 2, Y = 21 }, new Point() { X = 3, Y = 21 });
            utm.SetSpeed(a_walkup_shootright, 0.25f);
            a_walkup_shootup = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 22 }, new Point() { X = 1, Y = 22 }, new Point() { X = 2, Y = 22 }, new Point() { X = 3, Y = 22 });
            utm.SetSpeed(a_walkup_shootup, 0.25f);

            // Hurt frames are single cells on row 5. They are inserted over the standard animation
            // by PlayerInsertHurt rather than set as the standard one.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 1, Y = 5 });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 3, Y = 5 });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 0, Y = 5 });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "Character/player_bard", 28, 0, 54, 0, 4, 23, new Vector2(14, 34), new Point() { X = 2, Y = 5 });
            utm.SetPause(texture_hurt_right, 10);

            // A default choice only; PlayerDirectionTextureUpdate replaces the standard animation
            // on every Draw.
            utm.SetStandardAnimation(0);

            for (int i = 0; i < spells.Count; i++)
            {
                if(spells[i] != null)
                    spells[i].Setup();
            }

            last_status_text_time = TimeSpan.Zero;
            DestroyAllBullets();
            // Non-permanent buffs are dropped on each setup. i is stepped back after RemoveAt so
            // the element that shifts into slot i is not skipped.
            for (int i = 0; i < buffs.Count; i++)
            {
                if (!buffs[i].permanent)
                {
                    buffs.RemoveAt(i);
                    i--;
                }
            }

            // Shade applies its race effect again here because the previous loop may have removed
            // the non-permanent buffs it relies on.
            if (player_race != null && player_race.type == PlayerRace.Shade)
            {
                player_race.apply_function(this);
            }
            // The buff with id 223 is looked up and its explored ids are cleared. The cast result
            // is used directly, so once buffs is non-empty that buff must be present.
            if (player_race != null && player_race.type == PlayerRace.Gnome && buffs.Count > 0)
            {
                (buffs.Find(b => b.unique_object_id == 223) as Race_Gnome_Buff).explored_ids.Clear();
            }
            // Same pattern for the buff with id 232, which also gets NewFloor. Find runs twice and
            // both calls must return that buff.
            if (player_race != null && player_race.type == PlayerRace.Vampire && buffs.Count > 0)
            {
                (buffs.Find(b => b.unique_object_id == 232) as Race_Vampire_Buff).explored_ids.Clear();
                (buffs.Find(b => b.unique_object_id == 232) as Race_Vampire_Buff).NewFloor();
            }

            // Clears any running cooldown so the player can cast at once after setup.
            gcd = 0.0f;
            ready = true;
            for (int i = 0; i < spells.Count; i++)
            {
                if(spells[i] != null)
                    spells[i].ready = true;
            }

            // A dead player returns at full health. A living one keeps current_hp across setup.
            if (dead)
            {
                current_hp = max_hp;
            }
            dead = false;

            // Reactivate traits on respawn
            for (int i = 0; i < traits.Count; i++)
            {
                // Unapply before Apply so a trait already applied is not stacked a second time.
                traits[i].Unapply();
                traits[i].Apply();
            }
            // Runs again now that the body exists, so collision category and mass follow the
            // restored buffs and traits.
            RecalculateStats();
            base.LoadContent();
        }

        public override void LoadContent()
        {
            base.LoadContent();
        }
        public override void Activate()
        {
            active = ActiveState.Active;
            // Only slots 0 to 4, the five SpellIndex slots, are walked. Each spell and every
            // bullet it has out are activated.
            for (int i = 0; i < 5; i++)
            {
                if (spells[i] != null)
                {
                    spells[i].Activate();
                    for (int j = 0; j < spells[i].bullets.Count; j++)
                    {
                        spells[i].bullets[j].Activate();
                    }
                }
            }
        }
        /// <summary>
        /// Resizes the body's circle to body_size after it changed, keeping the body's place and
        /// motion; the mass follows the area, and RecalculateStats applies it.
        /// </summary>
        public void PlayerResetBody()
        {
            if (body == null)
                return;
            // Fixture 0 is the circle created in PlayerSetup, and it is resized in place. Mass
            // scales with the squared radius ratio: going from radius 0.5 to 0.75 multiplies
            // base_mass by 0.5625 / 0.25 = 2.25.
            FarseerPhysics.Collision.Shapes.CircleShape circle = (FarseerPhysics.Collision.Shapes.CircleShape)body.FixtureList[0].Shape;
            base_mass *= (body_size * body_size) / (circle.Radius * circle.Radius);
            circle.Radius = body_size;
        }

        /// <summary>
        /// Runs the achievement checks after one of the player's stats, such as max health, grew.
        /// </summary>
        public void StatAchievementCheck()
        {
            if (Globals.conditional_handler == null)
                return;
            // Each manager index is passed in turn, so every manager present gets one check.
            for (int i = 0; i < Globals.conditional_handler.managers.Count; i++)
                AchievementLibrary.CheckAndAwardAchievements(i);
        }

        /// <summary>
        /// Summons owned by this player; DestroyAllSummons kills and forgets them together.
        /// </summary>
        public List<Updatable> summons = new List<Updatable>();
        public void DestroyAllSummons()
        {
            // Die on a summon must not add to or remove from this list, since changing a list
            // during foreach throws.
            foreach (Updatable u in summons)
            {
                u.Die();
            }
            summons.Clear();
        }
        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Returning false from a Farseer OnCollision handler cancels the contact. Bodies
            // outside these categories never collide physically with the player, while listed ones
            // defer to IgnoreCollisionSpecial.
            if (b.Body.CollisionCategories == Category.All /* Walls */ ||
                b.Body.CollisionCategories == Category.Cat1 /* Player Bullet */ ||
                b.Body.CollisionCategories == Category.Cat4 /* Enemy */ ||
                b.Body.CollisionCategories == Category.Cat9 /* Enemy Bullet */ ||
                b.Body.CollisionCategories == Category.Cat2 /* Summon */ ||
                b.Body.CollisionCategories == Category.Cat13 || /* PhasePlayer */
                b.Body.CollisionCategories == Category.Cat3 /* Destructible */)
            {
                // Only contacts with enemies fire OnCollision buff reactions, each receiving the
                // enemy from the body's UserData as target.
                if (b.Body.CollisionCategories == Category.Cat4)
                {
                    for (int i = 0; i < base.buffs.Count; i++)
                    {
                        if (base.buffs[i].buff_data.reaction_type == Buff.BuffReactionType.OnCollision)
                        {
                            Updatable target = (Updatable)b.Body.UserData;
                            base.buffs[i].buff_data.reaction(base.buffs[i], this, ref target);
                            if (base.buffs[i].buff_data.reaction_expires)
                            {
                                // A reaction that expires removes its buff, and i steps back so
                                // the shifted buff is still visited.
                                base.RemoveBuff(i);
                                i--;
                            }
                        }
                    }
                }
                return IgnoreCollisionSpecial();
            }
            else
                return false;
        }
        public void SeparationEvent(Fixture a, Fixture b)
        {
            // When a body of these categories stops touching, its id leaves recently_hit_by so the
            // same bullet can hit again. UserData is cast to Bullet, so these bodies must carry a
            // Bullet.
            if (b.Body.CollisionCategories == Category.Cat3 ||
                b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public bool AddRune(Rune rune)
        {
            // Takes the first empty slot of the 16 and returns false without change when all are
            // filled.
            for (int i = 0; i < 16; i++)
            {
                if (runes[i] == null)
                {
                    // The infusion buff is always built, but it is applied only when the player
                    // has the RuneInfusion trait.
                    Trait runeInfusion = traits.Where(x => x.runers_trait.type == Runers.Utilities.Enums.MasterTraitList.RuneInfusion).FirstOrDefault();
                    Runers.Objects.Buffs.Trait_Rune_Infusion_Buff Infusion = new Runers.Objects.Buffs.Trait_Rune_Infusion_Buff(this);
                    Infusion.ResetBuff();

                    // Each rune type changes one multiplier by 0.1 per trait level, upward or
                    // downward depending on type. At level 3, Fire gives damage_output 1.3 while
                    // Earth gives damage_input 0.7.
                    if (runeInfusion != null)
                    {
                        if (rune.rune == Runers.Utilities.Enums.Runes.Air)
                            Infusion.buff_data.bullet_density = 1.0f + (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Dark)
                            Infusion.buff_data.bullet_duration = 1.0f + (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Earth)
                            Infusion.buff_data.damage_input = 1.0f - (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Entropy)
                            Infusion.buff_data.crit_damage_output = 1.0f + (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Fire)
                            Infusion.buff_data.damage_output = 1.0f + (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Light)
                            Infusion.buff_data.cooldown = 1.0f + (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Mind)
                            Infusion.buff_data.damage_output = 1.0f + (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Shock)
                            Infusion.buff_data.bullet_speed = 1.0f - (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Speed)
                            Infusion.buff_data.move_speed = 1.0f + (runeInfusion.level * 0.1f);
                        else if (rune.rune == Runers.Utilities.Enums.Runes.Water)
                            Infusion.buff_data.bullet_size = 1.0f + (runeInfusion.level * 0.1f);
                        uber_Misc.ApplyBuffSimple(this, Infusion);
                        Infusion.source_string = "Player's Rune Infusion";
                    }

                    // The rune is stored whether or not an infusion was applied.
                    runes[i] = rune;
                    return true;
                }
            }
            return false;
        }
        public override void Deactivate()
        {
            active = ActiveState.Inactive;
            // Mirror of Activate over the same five slots, deactivating each spell and its
            // bullets.
            for (int i = 0; i < 5; i++)
            {
                if (spells[i] != null)
                {
                    spells[i].Deactivate();
                    for (int j = 0; j < spells[i].bullets.Count; j++)
                    {
                        spells[i].bullets[j].Deactivate();
                    }
                }
            }
        }

        //Direction and Velocity
        public void HandleInput(FarseerPhysics.SamplesFramework.InputHelper input, RunersTime time)
        {
            // Input is ignored while paused, dead, inactive, locked or in demo. Stun and sleep are
            // checked after, also before any aiming or movement.
            if(Globals.paused != PauseState.Unpaused || dead || active == ActiveState.Inactive || locked || demo)
                return;

            
           
            if (IsStunned() || IsSleeped())
            return;
            // Faces the body toward the mouse, with the body position converted to screen space so
            // both points share one space.
            if (body != null)
              body.Rotation = uber_Misc.GetRadiansBetweenPoints(screen_source.Camera.ConvertWorldToScreen(body.Position), new Vector2(input.MouseState.X, input.MouseState.Y));

            // Opposing keys cancel: up plus down sums to zero and no force is applied. Diagonals
            // sum to a vector such as (1, -1).
            Vector2 movement_direction = Vector2.Zero;
            
            if (IsUpControl(input))
                movement_direction += new Vector2(0, -1);
            if (IsDownControl(input))
                movement_direction += new Vector2(0, 1);
            if (IsRightControl(input))
                movement_direction += new Vector2(1, 0);
            if (IsLeftControl(input))
                movement_direction += new Vector2(-1, 0);
            if (movement_direction!=Vector2.Zero)
                ApplyForce(movement_direction, GetCurrentMoveSpeed());

            bool cast_flag = false;
            // ready is false while a global cooldown runs, which blocks every cast here, the
            // special slot included.
            if (ready)
            {
                // The special slot is tried before the banish check, so it can still be cast while
                // banished.
                if (input.KeyboardState.IsKeyDown(Globals.key_special) && spells[(int)SpellIndex.Special]!=null)
                    TryShootSpell((int)SpellIndex.Special);

                if (!IsBanished())
                {
                    // Swapping selection remaps the mouse buttons. Under Left, left fires
                    // LeftAttack and right fires RightAttack; under Right, left fires RightAlt and
                    // right fires LeftAlt.
                    if (IsLeftFireControl(input))
                    {
                        if (spellSelection == SpellSelection.Left)
                        {
                            if (spells[(int)SpellIndex.LeftAttack]!=null)
                                cast_flag = TryShootSpell((int)SpellIndex.LeftAttack);
                        }
                        else
                        {
                            // Right spell
                            if (spells[(int)SpellIndex.RightAlt]!=null)
                                cast_flag = TryShootSpell((int)SpellIndex.RightAlt);
                        }
                    }
                    // The right button is tried only when the left button did not cast, so one
                    // call casts at most one mouse spell.
                    if (!cast_flag)
                    {
                        if (IsRightFireControl(input))
                        {
                            if (spellSelection == SpellSelection.Left)
                            {
                                if (spells[(int)SpellIndex.RightAttack]!=null)
                                    cast_flag = TryShootSpell((int)SpellIndex.RightAttack);
                            }
                            else
                            {
                                // Left alt
                                if (spells[(int)SpellIndex.LeftAlt]!=null)
                                    cast_flag = TryShootSpell((int)SpellIndex.LeftAlt);
                            }
                        }
                    }
                }
                // TryShootSpell stores the spell's cooldown in gcd. A positive value starts the
                // timer here by clearing ready and recording fire_time, and Update makes the
                // player ready again once gcd seconds pass.
                if (gcd > 0 && ready)
                {
                    ready = false;
                    fire_time = time.gameTime;
                }
            }

            // Ghost Assassin first selection deactivate pre-shoot
            if (player_class.type == Runers.Utilities.PlayerClass.GhostAssassin)
            {
                if (cast_flag)
                {
                    // Each successful mouse cast uses up one count of the buff with
                    // unique_object_id 1, removing it when the count reaches zero. Casts from the
                    // special slot do not set cast_flag.
                    int id = buffs.FindIndex(0, this.buffs.Count, delegate(Buff b) { return b.buff_data.unique_object_id == 1; });
                    if (id >= 0)
                    {
                        base.buffs[id].counter = base.buffs[id].counter - 1;
                        if (base.buffs[id].counter <= 0)
                        {
                            base.RemoveBuff(id);
                        }
                    }
                    // Stats are recomputed because removing the buff can change buff-driven
                    // values.
                    base.RecalculateStats();
                }
            }

            // IsNewKeyPress fires once per press, not while the key is held. gcd is set without
            // clearing ready, so the next ready-block check in HandleInput starts the timer unless
            // a cast replaces gcd first.
            if (input.IsNewKeyPress(Globals.key_swap)) //SWAP
            { 
               gcd = 0.25f; //.25 gcd to keep from swapping 4x per frame
               spellSelectionChanged = true;
               if (spellSelection == SpellSelection.Left)
               {
                   spellSelection = SpellSelection.Right;
               }
               else
               {
                   spellSelection = SpellSelection.Left;
               }
            }
        }
        /* Attempts to shoot the spell at 'index', if succeeded, applies GCD to player */
        private bool TryShootSpell(int index)
        {
            bool retcode = false;
            // A locked slot returns false before Shoot, so it neither touches gcd nor counts as a
            // shot.
            if (IsSpellLocked(index))
                return false;

            // Shoot's return value is both the cast result and the new global cooldown. Zero means
            // nothing was fired.
            gcd = spells[index].Shoot();
            if (gcd != 0)
            {
                Trait t = traits.Find(x => x.runers_trait.type == Utilities.Enums.MasterTraitList.ExcessEnergy);
                if (t != null)
                {
                    // With the ExcessEnergy trait, a roll under 10 from RandomInt(100) fires the
                    // trait's own spell at the trait's level as an extra shot.
                    int rand = Globals.RandomInt(100);
                    if (rand < 10)
                    { 
                        (t as Trait_Excess_Energy).spell.Shoot(t.level);
                    }
                }

                retcode = true;
                statistics.SpellFired(spells[index].unique_object_id);
                last_spell_shot_object_id = spells[index].unique_object_id;
            }

            if (retcode)
            {
                // OnShoot reactions get the spell as source. An expiring reaction removes its buff
                // only when the buff is marked applied, and i steps back after the removal.
                for (int i = 0; i < base.buffs.Count; i++)
                {
                    if (buffs[i].buff_data.reaction_type == Buff.BuffReactionType.OnShoot)
                    {
                        if (buffs[i].buff_data.reaction != null)
                        {
                            Updatable source = spells[index];
                            buffs[i].buff_data.reaction(buffs[i], this, ref source);
                        }
                        if (buffs[i].buff_data.reaction_expires && buffs[i].applied)
                        {
                            base.RemoveBuff(i);
                            i--;
                        }
                    }
                }
                // Records cast time and aim angle so Draw shows a shooting pose for the next 0.4
                // seconds.
                PlayerInsertCast();
            }
            // A nonzero but negative cooldown still counts as a shot for statistics and buff
            // reactions, but returns false. For example, Shoot returning -1 gives retcode true and
            // a false result.
            return retcode && gcd>0;
        }

        public override void Update(RunersTime time)
        {
            // Base update runs even while paused; everything below is skipped when paused.
            base.Update(time);

            if (Globals.paused != PauseState.Unpaused)
                return;

            HandleStatusQueue(time);

            if (!demo)
                statistics.TimeStep(this, time.stepTime, screen_source.current_room.locked);

            // Clears the cooldown started in HandleInput once gcd seconds have passed since
            // fire_time.
            if(gcd!=0.0f && uber_Misc.has_time_expired(gcd, fire_time, time))
            {
                ready = true;
                gcd = 0.0f;
            }
            for (int i = 0; i < spells.Count; i++)
            {
                if(spells[i] != null)
                    spells[i].Update(time);
            }
            HandleBuffs(time);
            utm.Update();

            // Draw also counts red_flash down, so the red tint fades through both calls.
            if (red_flash > 0)
                red_flash--;

            // Die guards itself with remove_me, so reaching zero health on later frames does
            // nothing more.
            if (current_hp <= 0)
                Die();

            // The Wisp race pulls nearby non-spell pickups toward the player. The body check
            // matters because Die sets body to null.
            if (player_race != null && player_race.type == Runers.Utilities.PlayerRace.Wisp && body != null)
            {
                List<Updatable> pickups = screen_source.current_room.GetAllObjects(UpdatableType.Pickup);
                foreach (Pickup p in pickups)
                {
                    if(!p.spell_pickup)
                    {
                        float dist = Vector2.Distance(p.body.Position, this.body.Position);
                        // Pickups between 0.3 and 12 units away are pulled, and closer or farther
                        // ones are stopped. Dynamics are reset before each push, so a pickup moves
                        // at the pace of one push per update instead of building up speed.
                        if (dist < 12 && dist > .3f)
                        {
                            p.body.ResetDynamics();
                            p.body.ApplyForce(uber_Misc.GetVectorToVector(p.body.Position, this.body.Position)*80f);
                        }
                        else
                            p.body.ResetDynamics();
                    }
                }
            }

            // Keeps the light centered on the player. Die removes the light and sets it to null.
            if (!demo && this.light != null)
            {
                this.light.X = this.MyPositionInPixels.X;
                this.light.Y = this.MyPositionInPixels.Y;
            }

            // Only one queued level is granted per update, and only while the room is unlocked.
            // Two pending levels take two updates and open two popups.
            if (pending_levels > 0 && !screen_source.current_room.locked)
            {
                pending_levels--;
                LevelUp();
            }
        }
        public override void Draw(RunersTime time)
        {
            // Returns before PlayerDirectionTextureUpdate, which reads body, because Die has
            // disposed it and set it to null.
            if (dead)
                return;
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

            Color hurt_color = Color.White;
            if (red_flash > 0)
            {
                // Green and blue rise as red_flash falls. At 10 the tint is pure red (0 of 255),
                // at 5 it is 127, and at 1 it is 229, almost white.
                hurt_color = new Color(255, (int)MathHelper.Lerp(0, 255, 1 - (float)red_flash / 10.0f), (int)MathHelper.Lerp(0, 255, 1 - (float)red_flash / 10.0f), 255);
                red_flash--;
            }
            PlayerDirectionTextureUpdate();
            utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, hurt_color, 0.0f, default(SpriteEffects), 0.0f, 1.0f);
            screen_source.ScreenManager.SpriteBatch.End();

            // Spells draw after End, outside this sprite batch.
            for (int i = 0; i < spells.Count; i++)
            {
                if(spells[i] != null)
                    spells[i].Draw(time);
            }
        }

        public override void ActivateDraw()
        {
            active = ActiveState.Draw;
        }

        public override bool OnHit(Updatable obj)
        {
            // A locked player cannot be hit at all; false reports that nothing happened.
            if (locked)
                return false;

            bool didSomething = false;
            if (obj.updatable_type == UpdatableType.Bullet)
            {
                Bullet obj_as_bullet = (Bullet)obj;
                // A bullet that may hit only once is ignored after it has struck anything.
                if (!obj_as_bullet.bullet_data.can_hit_multiple_times && obj_as_bullet.hit_something)
                    return false;

                // The same bullet cannot hit twice while its id is listed. SeparationEvent removes
                // the id once the bodies part.
                if (recently_hit_by.Exists(x => x == ((Bullet)obj).unique_instance_id))
                    return false;
                
                recently_hit_by.Add(obj_as_bullet.unique_instance_id);

                OnHitBuffReaction(ref obj);

                // Returns flags that can separately suppress damage and buff application for this
                // hit.
                BulletStateRetcode retcode = ApplyBulletStates(this, ref obj);

                /* Damage and Restoration */
                if ((retcode & BulletStateRetcode.DontHurtEnemy) != BulletStateRetcode.DontHurtEnemy)
                {
                    if (obj_as_bullet.damage > 0)
                    {
                        // Positive damage is scaled by the damage-input multiplier: 20 damage with
                        // a multiplier of 0.7 removes 14.
                        float damage = obj_as_bullet.damage * GetCurrentDamageInput();
                        RemoveHealth(damage, Hittable.RemoveHealthType.Bullet);
                        if (damage > 0f)
                        {
                            red_flash = 10;
                            TriggerHurtFlash(70);
                        }
                        // When the list has more than 10 ids, the oldest one is dropped. This trim
                        // runs only on the positive-damage path.
                        if (recently_hit_by.Count > 10)
                            recently_hit_by.RemoveAt(0);

                        if (obj_as_bullet.spell_source != null)
                            this.statistics.PlayerHit(obj_as_bullet.owner_object_id, obj_as_bullet.spell_source.unique_object_id, damage, this);
                    }
                    else
                        RemoveHealth(obj_as_bullet.damage, Hittable.RemoveHealthType.Bullet);

                    didSomething = true;
                }
                if ((retcode & BulletStateRetcode.DontApplyBuffs) != BulletStateRetcode.DontApplyBuffs)
                {
                    uber_Misc.ApplyBuffs(this, obj_as_bullet, BuffSourceList.AppliesOnHit);
                }
   
            }
            else if (obj.updatable_type == UpdatableType.Enemy)
            {
                Enemy obj_as_enemy = (Enemy)obj;
                if (!obj_as_enemy.dead)
                {
                    OnHitBuffReaction(ref obj);
                    /* Damage and Restoration */
                    if (obj_as_enemy.damage > 0)
                    {
                        // Touch damage from a live enemy is scaled the same way as bullet damage.
                        // On-hit buffs are applied only when that damage is positive.
                        float damage = obj_as_enemy.damage  * GetCurrentDamageInput();
                        RemoveHealth(damage, Hittable.RemoveHealthType.Touch);
                        uber_Misc.ApplyBuffs(this, obj_as_enemy, BuffSourceList.AppliesOnHit);
                        if (obj_as_enemy.body != null && body != null)
                        {
                            // Pushes the player away from the enemy with a force scaled by the
                            // current move speed.
                            Vector2 direction = uber_Misc.GetVectorToVector(obj_as_enemy.body.Position, this.body.Position);
                            body.ApplyForce(Vector2.Multiply(direction, GetCurrentMoveSpeed()));
                        }
                        // -1 is passed in the spell id position, since touch damage has no spell.
                        this.statistics.PlayerHit(obj_as_enemy.unique_object_id, -1, damage, this);

                        if (damage > 0f)
                        {
                            red_flash = 10;
                            TriggerHurtFlash(50);
                        }
                    }
                    else
                        RemoveHealth(obj_as_enemy.damage, Hittable.RemoveHealthType.Touch);
                    didSomething = true;
                }
            }
            else if (obj.updatable_type == UpdatableType.Destructible)
            {
              Destructible obj_as_dest = (Destructible)obj;

              // Destructibles already marked for removal do nothing. Here didSomething is set only
              // for positive damage, but on-hit buffs apply either way.
              if(!obj_as_dest.remove_me)
              {
                  OnHitBuffReaction(ref obj);
                /* Damage and Restoration */
                if (obj_as_dest.damage > 0)
                {
                    float damage = obj_as_dest.damage  * GetCurrentDamageInput();
                    RemoveHealth(damage, Hittable.RemoveHealthType.Touch);
                    uber_Misc.GetVectorToVector(obj_as_dest.body.Position, body.Position);

                    if (damage > 0f)
                    {
                        red_flash = 10;
                        TriggerHurtFlash(50);
                    }
                    didSomething = true;
                }
                else
                    RemoveHealth(obj_as_dest.damage, Hittable.RemoveHealthType.Touch);
                uber_Misc.ApplyBuffs(this, obj_as_dest, BuffSourceList.AppliesOnHit);
              }
            }

            // Any hit that took effect wakes the player by removing every sleep buff, stepping the
            // index back after each removal.
            if (didSomething)
            {
                for (int buff_index = 0; buff_index < buffs.Count; buff_index++)
                {
                    if ((buffs[buff_index].status_effects & Buff.BuffStatus.Sleep) == Buff.BuffStatus.Sleep)
                    {
                        RemoveBuff(buff_index);
                        buff_index--;
                    }
                }
            }
            return didSomething;
        }

        /// <summary>
        /// Returns 1 whenever x did not come from a placer and 0 otherwise. It never reports x as
        /// the smaller item.
        /// </summary>
        private static int BuffSortFunction(Buff x, Buff y)
        {
            if (!x.from_placer)
                return 1;
            return 0;
        }

        public override void RecalculateStats()
        {
            // Density multipliers of all buffs multiply together: buffs of 1.5 and 0.5 give 0.75
            // times base_density.
            float mult = 1.0f;
            for (int i = 0; i < buffs.Count; i++)
            {
                mult *= buffs[i].density;
            }
            current_density = base_density * mult;

            SetBuffBitsFromBuffs(buffs);

            if (body != null)
            {
                // Banished or phased players switch to Cat10 so that collision filtering treats
                // them differently from the normal Cat2 player body.
                if (IsBanished() || IsPhased())
                {
                    body.CollisionCategories = Category.Cat10;
                }
                else
                {
                    body.CollisionCategories = Category.Cat2;
                }
                // Mass follows density from the base mass captured at body creation.
                body.Mass = base_mass * (GetCurrentDensityMultiplier());
            }
        }
        public override void Die()
        {
            // remove_me is set at the end, so a second call returns before any effect repeats.
            if (remove_me) // Failsafe so we don't accidentally re-die.
                return;

            screen_source.TriggerPEMParticle(die_particle, this.MyPositionInPixels);

            dead = true;
            die_time = screen_source.time.gameTime;
            current_hp = 0;

            // Spells are set ready so they can be cast at once after a respawn.
            foreach (Spell s in spells)
            {
                if (s != null)
                    s.ready = true;
            }
            if (screen_source.ScreenManager.Inventory_Screen != null)
                screen_source.ScreenManager.Inventory_Screen.MenuCancel();
            if (screen_source.ScreenManager.Runedex_Screen != null)
           screen_source.ScreenManager.Runedex_Screen.ExitScreen();
            if (screen_source.ScreenManager.Options_Screen != null)
            {
                // Config is written before the options screen is closed.
                uber_Misc.saveConfig("Content/config.ini"); // we do want this here incase of shutdown
                screen_source.ScreenManager.Options_Screen.ExitScreen();
            }

            // The screen center is converted to display units so the text appears centered
            // whatever the camera position.
            Vector2 hud_position = screen_source.Camera.ConvertScreenToDisplayUnits(new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2));
            uber_String status_text = new uber_String("DEAD");
            status_text.add_position(hud_position.X, hud_position.Y, hud_position.X, hud_position.Y, 120.0f);
            status_text.add_scale(1.0f, 10.0f, 120.0f);
            status_text.add_opacity(0.0f, 0.5f, 60.0f, 0, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.reverse);
            status_text.add_color(Color.Black, Color.Black, 120);
            status_text.add_rotation(-2.0f, 2.0f, 10.0f, 5, uber_String.RotationMode.clockwise, uber_String.RotationLoopBehavior.reverse);
            status_text.add_font(screen_source.ScreenManager.Fonts.DefaultFont);
            screen_source.string_handler.add(status_text);

            // The light is removed from the lighting system before the reference is dropped, so it
            // stops rendering.
            if (light != null)
            {
                ((FarseerPhysics.SamplesFramework.FarseerPhysicsGame)screen_source.ScreenManager.Game).krypton.Lights.Remove(this.light);
                this.light = null;
            }
            
            // The body is disposed and set to null. Code running after this, such as Update,
            // checks body before using it.
            body.Dispose();
            body = null;
            remove_me = true;
        }
        public override void RemoveHealth(float amount, Hittable.RemoveHealthType type)
        {
            if (locked)
                return;
            // Any positive damage ends a flawless attempt, even if the base method changes the
            // amount later.
            if (amount > 0f)
                flawless_attempt = false;
            // Only bullet damage plays the hurt animation. PlayerInsertHurt reads body.Rotation,
            // so the body must exist here.
            if (type == Hittable.RemoveHealthType.Bullet)
                PlayerInsertHurt();
            base.RemoveHealth(amount, type);
        }
        public override void ApplyForce(Vector2 direction, float amplitude)
        {
            if (locked)
                return;
            base.ApplyForce(direction, amplitude);
        }

        /// <summary>
        /// Locks the player from acquiring health, physics and movement controls
        /// </summary>
        public void Lock()
        {
            // With no body, nothing changes and locked stays as it was. Dynamics are reset before
            // the body turns static so no velocity remains.
            if (body != null)
            {
                locked = true;
                body.ResetDynamics();
                body.BodyType = BodyType.Static;
            }
        }

        /// <summary>
        /// Unlocks the player from acquiring health, physics and movement controls
        /// </summary>
        public void Unlock()
        {
            // Returning to Dynamic lets forces move the body again. Like Lock, this does nothing
            // without a body.
            if (body != null)
            {
                locked = false;
                body.BodyType = BodyType.Dynamic;
            }
        }

        /// <summary>
        /// Resets in-game demo cooldowns to allow the player to display buffs, cooldown stuff, etc.
        /// </summary>
        public void DemoResetCooldowns()
        {
            ready = true;
            // Only the LeftAttack slot is made ready; other spells keep their state.
            if (spells[(int)SpellIndex.LeftAttack] != null)
                spells[(int)SpellIndex.LeftAttack].ready = true;
            gcd = 0f;
        }

        /// <summary>
        /// A callback from RoomController for Player
        /// </summary>
        public override void RoomChangeCallback()
        {
            // player_race is dereferenced without a check whenever buffs is non-empty, so it must
            // be set by then.
            if (buffs.Count > 0 && player_race.type == Utilities.PlayerRace.Vampire)
            {
                // The as-cast gives null when the buff is missing or of another type, so the null
                // check covers both.
                Race_Vampire_Buff vampire_buff = buffs.Find(b => b.unique_object_id == 232) as Race_Vampire_Buff;
                if (vampire_buff != null && screen_source.current_room != null)
                    vampire_buff.NewRoom(screen_source.current_room.id);
            }
            if (buffs.Count > 0 && player_race.type == Utilities.PlayerRace.Gnome)
            {
                Race_Gnome_Buff gnome_buff = buffs.Find(b => b.unique_object_id == 223) as Race_Gnome_Buff;
                if (gnome_buff != null && screen_source.current_room != null)
                    gnome_buff.NewRoom(screen_source.current_room.id);
            }
        }

        /// <summary>
        /// A callback for Centaur player race
        /// </summary>
        public void CentaurAbility()
        {
            float temp = 0;
            // Healing above the 15-point base is added only when the player has less than 15
            // health missing. At 95 of 100, temp = (15 - 5) * 0.5 = 5 and value = (15 + 5) * 2 =
            // 40. At full health, value = 45; at 50 of 100, value = 30.
            if (this.max_hp < (this.current_hp + 15))
            {
                temp = (15.0f - (this.max_hp - this.current_hp)) * 0.5f;
            }
            float value = ((15.0f + temp) * 2.0f);
            Race_Centaur_Buff buff = new Race_Centaur_Buff(this, value);
            uber_Misc.ApplyBuffSimple(this, buff);
        }

        /// <summary>
        /// Checks if the player has already unlocked a spell slot or not
        /// </summary>
        public void UnlockSpellSlot()
        {
            // Unlocks the next extra slot in order, first, second, then third. Once all three are
            // unlocked the call does nothing.
            if (thirdExtraSpellUnlocked)
                return;
            else if (secondExtraSpellUnlocked)
            {
                thirdExtraSpellUnlocked = true;
                return;
            }
            else if (firstExtraSpellUnlocked)
            {
                secondExtraSpellUnlocked = true;
                return;
            }
            else
            {
                firstExtraSpellUnlocked = true;
                return;
            }
        }

        /// <summary>
        /// Checks if the player is controlling the Character in an 'up' way
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool IsUpControl(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            // While any buff carries Confused, the up and down keys trade places. The same swap
            // runs through the other direction checks.
            if (buffs.Exists(b => (b.status_effects & Buff.BuffStatus.Confused) == Buff.BuffStatus.Confused))
            {
                KeyboardState state = input.KeyboardState;
                if (state.IsKeyDown(Globals.key_down))
                    return true;
            }
            else
            {
                if (input.KeyboardState.IsKeyDown(Globals.key_up))
                    return true;
            }
            {
                return false;
            }
        }

        /// <summary>
        /// Checks if the player is controlling the Character toward 'down'
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool IsDownControl(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            if (buffs.Exists(b => (b.status_effects & Buff.BuffStatus.Confused) == Buff.BuffStatus.Confused))
            {
                KeyboardState state = input.KeyboardState;
                if (state.IsKeyDown(Globals.key_up))
                    return true;
            }
            else
            {
                if (input.KeyboardState.IsKeyDown(Globals.key_down))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if the player is controlling the Character 'left'
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool IsLeftControl(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            if (buffs.Exists(b => (b.status_effects & Buff.BuffStatus.Confused) == Buff.BuffStatus.Confused))
            {
                KeyboardState state = input.KeyboardState;
                if (state.IsKeyDown(Globals.key_right))
                    return true;
            }
            else
            {
                if (input.KeyboardState.IsKeyDown(Globals.key_left))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if the player is controlling the Character with an 'Right' input
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool IsRightControl(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            if (buffs.Exists(b => (b.status_effects & Buff.BuffStatus.Confused) == Buff.BuffStatus.Confused))
            {
                KeyboardState state = input.KeyboardState;
                if (state.IsKeyDown(Globals.key_left))
                    return true;
            }
            else
            {
                if (input.KeyboardState.IsKeyDown(Globals.key_right))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if the player is controlling the Character with a left-attack input
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool IsLeftFireControl(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            // Under Confused, the mouse buttons trade places too, so the right button counts as
            // the left fire.
            if (buffs.Exists(b => (b.status_effects & Buff.BuffStatus.Confused) == Buff.BuffStatus.Confused))
            {
                MouseState state = input.MouseState;
                if (state.RightButton == ButtonState.Pressed)
                    return true;
            }
            else
            {
                if (input.MouseState.LeftButton == ButtonState.Pressed)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if the player is controlling the Character with a right-attack input
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool IsRightFireControl(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            if (buffs.Exists(b => (b.status_effects & Buff.BuffStatus.Confused) == Buff.BuffStatus.Confused))
            {
                MouseState state = input.MouseState;
                if (state.LeftButton == ButtonState.Pressed)
                    return true;
            }
            else
            {
                if (input.MouseState.RightButton == ButtonState.Pressed)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Triggers a small shine when the player is hurt
        /// </summary>
        /// <param name="opacity"></param>
        private void TriggerHurtFlash(int opacity)
        {
            // The hurt overlay appears only when the option is on. The opacity argument sets the
            // alpha of the red tint.
            if (Globals.hurt_screen_flash)
                this.screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, DataLoader.UI_hurt_overlay, uber_Misc.ApplyAlpha(Color.Red, opacity), 0);
        }

        /// <summary>
        /// Changes the texture of the player based on whether he is currently walking or not
        /// </summary>
        private void PlayerDirectionTextureUpdate()
        {
            // Shooting poses last 0.4 seconds after a cast, and cast_time returns to zero when
            // that time is up.
            if (cast_time != TimeSpan.Zero && uber_Misc.has_time_expired(0.4f, cast_time, screen_source.time))
                cast_time = TimeSpan.Zero;

            // Angles are folded into the range above 0 and at most 360, then mirrored, so the
            // bands read up at 45 to 135 and left at 135 to 225. A rotation of -90 degrees gives
            // 360 - 270 = 90, in the up band. A rotation of 0 gives 360, which lands in the right
            // band.
            float rotation_in_degrees = 360 - ((MathHelper.ToDegrees(body.Rotation) + 360) % 360);
            float velocity_in_degrees = 360 - ((MathHelper.ToDegrees(uber_Misc.GetRadiansFromVector(body.LinearVelocity)) + 360) % 360);

            // Below a speed of 0.25 the player counts as standing, and the pose follows facing
            // rather than velocity.
            if (body.LinearVelocity.Length() < 0.25f)
            {
                if (cast_time != TimeSpan.Zero)
                {
                    if (rotation_in_degrees > 45 && rotation_in_degrees <= 135)
                        utm.SetStandardAnimation(a_shootup);
                    else if (rotation_in_degrees > 135 && rotation_in_degrees <= 225)
                        utm.SetStandardAnimation(a_shootleft);
                    else if (rotation_in_degrees > 225 && rotation_in_degrees <= 315)
                        utm.SetStandardAnimation(a_shootdown);
                    else if (rotation_in_degrees > 315 || rotation_in_degrees <= 45)
                        utm.SetStandardAnimation(a_shootright);
                }
                else
                {
                    if (rotation_in_degrees > 45 && rotation_in_degrees <= 135)
                        utm.SetStandardAnimation(a_standup);
                    else if (rotation_in_degrees > 135 && rotation_in_degrees <= 225)
                        utm.SetStandardAnimation(a_standleft);
                    else if (rotation_in_degrees > 225 && rotation_in_degrees <= 315)
                        utm.SetStandardAnimation(a_standdown);
                    else if (rotation_in_degrees > 315 || rotation_in_degrees <= 45)
                        utm.SetStandardAnimation(a_standright);
                }
            }
            else
            {
                // While moving, the legs follow the velocity band and the upper body follows
                // cast_angle. cast_angle uses the same angle convention, set at cast time.
                if (velocity_in_degrees > 45 && velocity_in_degrees <= 135)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135)
                            utm.SetStandardAnimation(a_walkup_shootup);
                        else if (cast_angle > 135 && cast_angle <= 225)
                            utm.SetStandardAnimation(a_walkup_shootleft);
                        else if (cast_angle > 225 && cast_angle <= 315)
                            utm.SetStandardAnimation(a_walkup_shootdown);
                        else if (cast_angle > 315 || cast_angle <= 45)
                            utm.SetStandardAnimation(a_walkup_shootright);
                    }
                    else
                        utm.SetStandardAnimation(a_walkup);
                }
                else if (velocity_in_degrees > 135 && velocity_in_degrees <= 225)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135)
                            utm.SetStandardAnimation(a_walkleft_shootup);
                        else if (cast_angle > 135 && cast_angle <= 225)
                            utm.SetStandardAnimation(a_walkleft_shootleft);
                        else if (cast_angle > 225 && cast_angle <= 315)
                            utm.SetStandardAnimation(a_walkleft_shootdown);
                        else if (cast_angle > 315 || cast_angle <= 45)
                            utm.SetStandardAnimation(a_walkleft_shootright);
                    }
                    else
                        utm.SetStandardAnimation(a_walkleft);
                }
                else if (velocity_in_degrees > 225 && velocity_in_degrees <= 315)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135)
                            utm.SetStandardAnimation(a_walkdown_shootup);
                        else if (cast_angle > 135 && cast_angle <= 225)
                            utm.SetStandardAnimation(a_walkdown_shootleft);
                        else if (cast_angle > 225 && cast_angle <= 315)
                            utm.SetStandardAnimation(a_walkdown_shootdown);
                        else if (cast_angle > 315 || cast_angle <= 45)
                            utm.SetStandardAnimation(a_walkdown_shootright);
                    }
                    else
                        utm.SetStandardAnimation(a_walkdown);
                }
                else if (velocity_in_degrees > 315 || velocity_in_degrees <= 45)
                {
                    if (cast_time != TimeSpan.Zero)
                    {
                        if (cast_angle > 45 && cast_angle <= 135)
                            utm.SetStandardAnimation(a_walkright_shootup);
                        else if (cast_angle > 135 && cast_angle <= 225)
                            utm.SetStandardAnimation(a_walkright_shootleft);
                        else if (cast_angle > 225 && cast_angle <= 315)
                            utm.SetStandardAnimation(a_walkright_shootdown);
                        else if (cast_angle > 315 || cast_angle <= 45)
                            utm.SetStandardAnimation(a_walkright_shootright);
                    }
                    else
                        utm.SetStandardAnimation(a_walkright);
                }
                else
                    utm.SetStandardAnimation(texture_down);
            }
            // This speed is set on every draw and replaces the 0.25 given at setup. It scales
            // linearly up to 0.5 at speed 30, so speed 15 gives 0.25.
            if (body.LinearVelocity.Length() < 0.25f)
                utm.animations[utm.standard_animation].animation_speed = 0;
            else if (body.LinearVelocity.Length() < 30)
                utm.animations[utm.standard_animation].animation_speed = MathHelper.Lerp(0.0f, 0.5f, body.LinearVelocity.Length() / 30f);
            else
                utm.animations[utm.standard_animation].animation_speed = 0.5f;
        }

        /// <summary>
        /// Adds a 'casting' movement
        /// </summary>
        private void PlayerInsertCast()
        {
            cast_time = screen_source.time.gameTime;
            // Aim is taken from the body's screen position toward the current mouse position, then
            // folded and mirrored the same way as the rotation bands.
            cast_angle = MathHelper.ToDegrees(uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(screen_source.Camera.ConvertWorldToScreen(body.Position), new Vector2(screen_source.ScreenManager._input.MouseState.X, screen_source.ScreenManager._input.MouseState.Y))));
            cast_angle = 360 - ((cast_angle + 360) % 360);
        }

        /// <summary>
        /// Changes the player's texture to show that it got hurt
        /// </summary>
        private void PlayerInsertHurt()
        {
            // Picks the hurt frame from facing with the same bands as the stand poses. It is
            // inserted over the standard animation at speed 1.
            float rotation_in_degrees = 360 - ((Microsoft.Xna.Framework.MathHelper.ToDegrees(body.Rotation) + 360) % 360);
            if (rotation_in_degrees > 45 && rotation_in_degrees <= 135)
                utm.InsertAnimation(texture_hurt_up);
            else if (rotation_in_degrees > 135 && rotation_in_degrees <= 225)
                utm.InsertAnimation(texture_hurt_left);
            else if (rotation_in_degrees > 225 && rotation_in_degrees <= 315)
                utm.InsertAnimation(texture_hurt_down);
            else if (rotation_in_degrees > 315 || rotation_in_degrees <= 45)
                utm.InsertAnimation(texture_hurt_right);
            else
                utm.InsertAnimation(texture_down);
            utm.SetSpeed(utm.inserted_animation, 1);
        }

        /// <summary>
        /// 'Counts' the runes that the player has
        /// </summary>
        /// <param name="rune"></param>
        /// <returns></returns>
        public int CountRunes(int rune)
        {
            int count = 0;
            for (int i = 0; i < runes.Count; i++)
            {
                // Empty slots are skipped. The rune enum is compared as an int against the
                // argument.
                if (runes[i] != null && (int)runes[i].rune == rune)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Awards the player with more experience, flog the text experience is given to if set in options, and announce level ups
        /// </summary>
        /// <param name="amount"></param>
        public void AwardSelfXP(float amount)
        {
            if (Runers.Utilities.Globals.xp_floating_text)
            {
                // The text rises 80 pixels while fading out over a duration of 60.
                uber_String status_text = new uber_String("+" + amount.ToString("G29") + " xp");
                status_text.add_scale(0.9f, 0.9f, 60.0f);
                status_text.add_opacity(1.0f, 0.0f, 60.0f);
                status_text.add_color(Color.Cyan, Color.Cyan, 60);
                status_text.add_position(MyPositionInPixels.X, MyPositionInPixels.Y, MyPositionInPixels.X, MyPositionInPixels.Y - 80, 60f);
                status_text.add_font(screen_source.ScreenManager.Fonts.DetailsFont);
                screen_source.sh.add(status_text);
            }
            AwardXP(amount);
        }

        /// <summary>
        /// Awards the player more experience and checks level ups
        /// </summary>
        /// <param name="amount"></param>
        public void AwardXP(float amount)
        {
            xp += amount;
            screen_source.FlashXP();
            // The table is indexed by level - 1, so level must stay within the table. Only one
            // level is queued per call. If the threshold is 100 and xp goes from 90 to 130, xp
            // becomes 30 and one level is pending. Equality does not level up.
            if (xp > Constants.EXPERIENCE_LEVELS[level - 1])
            {
                xp -= Constants.EXPERIENCE_LEVELS[level - 1];
                pending_levels++;
            }
        }
        public int level = 1;
        /// <summary>
        /// Levels up the player
        /// </summary>
        public void LevelUp()
        {
            // level only rises when Update consumes a pending level. Awards made before then still
            // compare against the old level's threshold.
            level++;
            PopupLevelUpPanel popup = new PopupLevelUpPanel(screen_source);
            screen_source.ScreenManager.AddScreen(popup);
        }

        /// <summary>
        /// Returns the XP Percent of a player in a decimal form 
        /// </summary>
        /// <returns></returns>
        public float GetXPPercent()
        {
            // Uses the same threshold as AwardXP: 30 xp against 100 gives 0.3. The value can reach
            // 1.0 because equality does not trigger a level.
            return (xp / Constants.EXPERIENCE_LEVELS[level - 1]);
        }
        /// <summary>
        /// Empties every rune slot.
        /// </summary>
        public void ClearRunes()
        {
            for (int i = 0; i < runes.Count; i++)
            {
                // Slots are set to null rather than removed, so the list keeps its 16 entries for
                // AddRune.
                runes[i] = null;
            }
        }

        /// <summary>
        /// Empties every spell slot, after removing the bullets those spells have out.
        /// </summary>
        public void ClearSpells()
        {
            // Bullets are destroyed before the spell slots are emptied. The slots stay in the list
            // as nulls so indices remain valid.
            DestroyAllBullets();
            for (int i = 0; i < spells.Count; i++)
            {
                spells[i] = null;
            }
        }

        /// <summary>
        /// Holds off casting for the given seconds by starting a global cooldown of that length
        /// now; Update makes the player ready again when it runs out.
        /// </summary>
        public void DisableShootingViaGCD(float seconds)
        {
            // Clearing ready blocks the whole casting block in HandleInput, the special slot
            // included.
            gcd = seconds;
            ready = false;
            fire_time = screen_source.time.gameTime;
        }

        public void UnapplyAllTraits()
        {
            for (int i = 0; i < traits.Count; i++)
            {
                // Unapply is called on each trait, but the list itself is kept.
                traits[i].Unapply();
            }
        }
        public int doubleCombiners = 0;
        public int tripleCombiners = 0;
        public bool flawless_attempt = false;
        public bool race_applied = false;
        public float xp = 0.0f;
        /// <summary>
        /// Levels earned by AwardXP but not yet granted. Update takes one at a time when the room
        /// is unlocked.
        /// </summary>
        private int pending_levels = 0;
        public int luck = 0;
        public bool activateNorlanorFlustersCheck = false;
        public bool disable_controls = false;

        /// <summary>
        /// The player's luck, which lowers the odds a boss's secret roll needs.
        /// </summary>
        public int GetLuck()
        {
            return luck;
        }

        /// <summary>
        /// Player spell slots: 0 is the class spell, then the two mouse spells and their swapped pair.
        /// </summary>
        public enum SpellIndex
        {
            /// <summary>
            /// The order matters: values are cast to int and used as indices into spells, and
            /// Activate and Deactivate walk exactly these first five slots.
            /// </summary>
            Special,
            LeftAttack,
            RightAttack,
            LeftAlt,
            RightAlt,
        }
        /// <summary>
        /// Chooses which pair of spells the mouse buttons fire. HandleInput flips it on each swap
        /// press.
        /// </summary>
        internal SpellSelection spellSelection;
        /// <summary>
        /// Set true on each swap; this class only ever sets it to true.
        /// </summary>
        internal bool spellSelectionChanged;
        /// <summary>
        /// Seconds of global cooldown from the last cast or swap. Zero means no cooldown is
        /// running.
        /// </summary>
        public float gcd = 0.0f;
        int die_particle;
        TimeSpan die_time = TimeSpan.Zero;

        /// <summary>
        /// Game time when the current cooldown started; Update measures gcd from here.
        /// </summary>
        TimeSpan fire_time = TimeSpan.Zero;
        /// <summary>
        /// Zero means no recent cast. Otherwise it is the cast time used for the 0.4-second
        /// shooting pose.
        /// </summary>
        TimeSpan cast_time = TimeSpan.Zero;
        float cast_angle;

        /// <summary>
        /// False while a global cooldown runs; HandleInput casts only when it is true.
        /// </summary>
        bool ready = true;

        /// <summary>
        /// Animation indices into utm, -1 until PlayerSetup registers them.
        /// </summary>
        int a_standup = -1;
        int a_standright = -1;
        int a_standdown = -1;
        int a_standleft = -1;
        int a_shootup = -1;
        int a_shootright = -1;
        int a_shootdown = -1;
        int a_shootleft = -1;
        int a_walkup = -1;
        int a_walkright = -1;
        int a_walkdown = -1;
        int a_walkleft = -1;
        int a_walkup_shootup = -1;
        int a_walkright_shootup = -1;
        int a_walkdown_shootup = -1;
        int a_walkleft_shootup = -1;
        int a_walkup_shootright = -1;
        int a_walkright_shootright = -1;
        int a_walkdown_shootright = -1;
        int a_walkleft_shootright = -1;
        int a_walkup_shootdown = -1;
        int a_walkright_shootdown = -1;
        int a_walkdown_shootdown = -1;
        int a_walkleft_shootdown = -1;
        int a_walkup_shootleft = -1;
        int a_walkright_shootleft = -1;
        int a_walkdown_shootleft = -1;
        int a_walkleft_shootleft = -1;
        public Class player_class;
        public Race player_race;

        public bool demo = false;
        public Microsoft.Xna.Framework.Point demo_cursor;
        public float demo_cooldown = 0.0f;
        public Point demo_origin;
        public bool firstExtraSpellUnlocked = false;
        public bool secondExtraSpellUnlocked = false;
        public bool thirdExtraSpellUnlocked = false;
    }
}
