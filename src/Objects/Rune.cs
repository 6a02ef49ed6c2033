/*
 * Models a collectible rune: one of ten element types, a list of mods that name it and adjust
 * spell stats, and, once placed, a Farseer physics circle a player can touch to collect it. A rune
 * is constructed, given a type, then CreatePhysicalObject builds its body, texture, sparkle and
 * sounds and raises the room's rune count. While the body exists, Update emits a periodic sparkle
 * and Draw renders the sprite. CollisionEvent hands the rune to a player with free slots and calls
 * Die, which frees the body and lowers the count again. Static helpers map indexes and enum values
 * to types, names and buff icons.
 */
using System;
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using System.Linq;

namespace Runers.Objects
{
    /// <summary>
    /// Relies on inherited members such as body, screen_source, remove_me, pickup_sparkle,
    /// s_pickup, last_sparkle_time and MyPositionInPixels.
    /// </summary>
    public class Rune : Pickup
    {
        /// <summary>
        /// Stays Runes.none until a constructor or SetType assigns it; CreatePhysicalObject reports
        /// an error while it is none.
        /// </summary>
        public Runes rune = Runes.none;
        /// <summary>
        /// Set only in CreatePhysicalObject from the rune type, so it stays null for a none rune or
        /// when no screen is attached.
        /// </summary>
        public Texture2D texture_world;
        /// <summary>
        /// Every constructor starts this empty rather than null, so the name and stat methods can
        /// loop over it without a null check.
        /// </summary>
        public List<RuneMod> mods;

        /// <summary>
        /// Sets the type at once but, unlike the screen constructor, does not assign screen_source
        /// here.
        /// </summary>
        public Rune(int unique_id_override, Runes type) : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            mods = new List<RuneMod>();
            SetType(type);
        }

        /// <summary>
        /// Leaves the type as none, so SetType has to run before CreatePhysicalObject.
        /// </summary>
        public Rune(int unique_id_override) : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            mods = new List<RuneMod>();
        }

        /// <summary>
        /// The only constructor here that assigns screen_source, which CreatePhysicalObject needs
        /// to build a body; the type still has to be set with SetType.
        /// </summary>
        public Rune(PhysicsGameScreen source, int unique_id_override)
            : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = source;
            mods = new List<RuneMod>();
        }
        
        public void CreatePhysicalObject()
        {
            // A none rune matches none of the texture branches below, so it is reported through
            // Globals.ERROR.
            if (rune == Runes.none)
            {
                Globals.ERROR("Attempting to create physical object on a rune of no type");
            }

            // Without a screen nothing is built: no body, no texture, no sparkle and no change to
            // the room's rune count.
            if (screen_source != null)
            {
                // Circle of radius 0.3 with density 1 in the screen's physics world.
                this.body = FarseerPhysics.Factories.BodyFactory.CreateCircle(this.screen_source.World, 0.3f, 1f);
                this.body.IsStatic = false;
                this.body.Position = new Vector2(2f, 4f);
                // CollisionEvent runs on every contact; its return value tells Farseer whether the
                // contact is kept.
                this.body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(this.CollisionEvent);

                this.body.FixedRotation = true;
                // Cat5 is also one of the categories CollisionEvent keeps contacts with, so runes
                // stay solid to each other; damping 3 makes a pushed rune slow down quickly.
                this.body.CollisionCategories = Category.Cat5;
                this.body.LinearDamping = 3f;

                // Balanced by the decrement in Die, which the remove_me guard limits to one per
                // rune.
                this.screen_source.current_room.num_rune++;

                // Each branch picks the world sprite for one type; a type with no branch leaves
                // texture_world unchanged.
                if (this.rune == Runes.Water) {
                    this.texture_world = DataLoader.rune_water;
                }
                if (this.rune == Runes.Fire) {
                    this.texture_world = DataLoader.rune_fire;
                }
                if (this.rune == Runes.Air) {
                    this.texture_world = DataLoader.rune_air;
                }
                if (this.rune == Runes.Earth) {
                    this.texture_world = DataLoader.rune_earth;
                }
                if (this.rune == Runes.Shock) {
                    this.texture_world = DataLoader.rune_shock;
                }
                if (this.rune == Runes.Mind) {
                    this.texture_world = DataLoader.rune_mind;
                }
                if (this.rune == Runes.Speed) {
                    this.texture_world = DataLoader.rune_speed;
                }
                if (this.rune == Runes.Dark) {
                    this.texture_world = DataLoader.rune_dark;
                }
                if (this.rune == Runes.Light) {
                    this.texture_world = DataLoader.rune_light;
                }
                if (this.rune == Runes.Entropy) {
                    this.texture_world = DataLoader.rune_entropy;
                }

                // The sparkle handle is used by Update and the grab sound by CollisionEvent; the
                // explode sound plays once at the body's position when the rune is built.
                this.pickup_sparkle = this.screen_source.RegisterPEMParticle("particles/xml/pickup_sparkle", ParticleDepth.OverObjects);
                this.s_pickup = this.screen_source.RegisterSEMSoundEffect("sfx/spells/knife_grab");
                // Uses body.Position, so it has to stay after the body is created above.
                this.screen_source.PlaySEMSoundEffect(this.body.Position, this.screen_source.RegisterSEMSoundEffect("sfx/spells/knife_explode"), 0.05f, 1);
            }
        }

        /// <summary>
        /// Builds the base name from the type, then wraps it with the first prefix mod and the
        /// first suffix mod; e.g. mods [Swift (prefix), Keen (prefix), of Ash (suffix)] on a Fire
        /// rune give "Swift Fire Rune of Ash". A none rune starts from an empty name, so the result
        /// can begin or end with a space.
        /// </summary>
        public string GetFullName()
        {
            bool has_prefix = false;
            bool has_suffix = false;
            string return_name = "";
            if (rune == Runes.Water) {
                return_name = "Water Rune";
            } else if (rune == Runes.Fire) {
                return_name = "Fire Rune";
            } else if (rune == Runes.Air) {
                return_name = "Air Rune";
            } else if (rune == Runes.Earth) {
                return_name = "Earth Rune";
            } else if (rune == Runes.Shock) {
                return_name = "Shock Rune";
            } else if (rune == Runes.Mind) {
                return_name = "Mind Rune";
            } else if (rune == Runes.Speed) {
                return_name = "Speed Rune";
            } else if (rune == Runes.Dark) {
                return_name = "Dark Rune";
            } else if (rune == Runes.Light) {
                return_name = "Light Rune";
            } else if (rune == Runes.Entropy) {
                return_name = "Entropy Rune";
            }

            // Stops early once both a prefix and a suffix have been taken; later mods of either
            // kind are ignored in the name.
            for (int i = 0; i < mods.Count && (!has_prefix || !has_suffix); i++)
            {
                if (mods[i].prefix && !has_prefix) {
                    return_name = mods[i].name + " " + return_name;
                    has_prefix = true;
                }
                if (!mods[i].prefix && !has_suffix) {
                    return_name = return_name + " " + mods[i].name;
                    has_suffix = true;
                }
            }

            return return_name;
        }

        /// <summary>
        /// Returns the first prefix mod's name, the same one GetFullName uses, or null if there is
        /// none.
        /// </summary>
        public string GetPrefix()
        {
            for (int i = 0; i < mods.Count; i++)
            {
                if (mods[i].prefix)
                {
                    return mods[i].name;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first non-prefix mod's name, matching the suffix in GetFullName, or null if
        /// every mod is a prefix.
        /// </summary>
        public string GetSuffix()
        {
            for (int i = 0; i < mods.Count; i++)
            {
                if (!mods[i].prefix)
                {
                    return mods[i].name;
                }
            }
            return null;
        }

        /// <summary>
        /// Each mod stat is a multiplier around 1; subtracting 1 leaves the bonus, and bonuses are
        /// added, not multiplied. E.g. damage 1.10 and 1.05 give 0.10 + 0.05 = 0.15. With no mods,
        /// or a stat value without a case, the result is 0.
        /// </summary>
        public float SumModStats(RuneModLibrary.stat stat_to_return)
        {
            float stat_sum = 0;
            for (int i = 0; i < this.mods.Count; i++)
            {
                switch (stat_to_return)
                {
                    case RuneModLibrary.stat.duration:
                        stat_sum += this.mods[i].stats.bullet_duration - 1;
                        break;
                    case RuneModLibrary.stat.bullet_size:
                        stat_sum += this.mods[i].stats.bullet_size - 1;
                        break;
                    case RuneModLibrary.stat.bullet_speed:
                        stat_sum += this.mods[i].stats.bullet_speed - 1;
                        break;
                    case RuneModLibrary.stat.cooldown:
                        stat_sum += this.mods[i].stats.cooldown - 1;
                        break;
                    case RuneModLibrary.stat.damage_output:
                        stat_sum += this.mods[i].stats.damage_output - 1;
                        break;
                    case RuneModLibrary.stat.global_cooldown:
                        stat_sum += this.mods[i].stats.global_cooldown - 1;
                        break;
                }
            }
            return stat_sum;
        }

        /// <summary>
        /// The return value is the multiplier so that it's consistent with ALL other buffs. That is, 
        /// return 1.15f for 15% buff instead of returning 0.15f
        /// </summary>
        public float SumModStatsAsMultiplier(RuneModLibrary.stat stat_to_return)
        {
            // Same additive sum as SumModStats: mods at 1.10 and 1.05 yield 1.15, not 1.10 × 1.05
            // = 1.155.
            float stat_sum = 0;
            for (int i = 0; i < this.mods.Count; i++)
            {
                switch (stat_to_return)
                {
                    case RuneModLibrary.stat.duration:
                        stat_sum += this.mods[i].stats.bullet_duration - 1;
                        break;
                    case RuneModLibrary.stat.bullet_size:
                        stat_sum += this.mods[i].stats.bullet_size - 1;
                        break;
                    case RuneModLibrary.stat.bullet_speed:
                        stat_sum += this.mods[i].stats.bullet_speed - 1;
                        break;
                    case RuneModLibrary.stat.cooldown:
                        stat_sum += this.mods[i].stats.cooldown - 1;
                        break;
                    case RuneModLibrary.stat.damage_output:
                        stat_sum += this.mods[i].stats.damage_output - 1;
                        break;
                    case RuneModLibrary.stat.global_cooldown:
                        stat_sum += this.mods[i].stats.global_cooldown - 1;
                        break;
                }
            }
            // Adding 1 turns the summed bonus back into a multiplier, so a rune with no mods
            // returns 1, which leaves a stat unchanged.
            return (stat_sum + 1);
        }

        /// <summary>
        /// Farseer keeps the contact when this returns true and drops it when it returns false.
        /// </summary>
        public bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Only Cat2 bodies whose UserData is a Player can collect the rune.
            if (b.Body.CollisionCategories == Category.Cat2)
            {
                Player p = b.Body.UserData as Player;
                if (p != null)
                {
                    // A player already holding 16 non-null runes cannot collect it; returning
                    // false here also drops the contact, and the rune stays in place.
                    if (p.runes.Count(r => r != null) >= 16)
                    {
                        return false;
                    }
                    // The sound reads body.Position, so it has to play before Die disposes the
                    // body and sets it to null.
                    screen_source.PlaySEMSoundEffect(body.Position, s_pickup);
                    this.Die();
                    p.AddRune(this);
                    p.statistics.PickedUpRune((int)rune);
                    p.CreateStatusText(rune.ToString() + " rune", Color.GreenYellow, Color.LawnGreen);
                }
            }
            // Contacts with Cat1, Cat5, All and Cat7 bodies are kept as solid collisions; after a
            // pickup a Cat2 body falls through to false.
            if (b.Body.CollisionCategories == Category.Cat1 ||
                b.Body.CollisionCategories == Category.Cat5 ||
                b.Body.CollisionCategories == Category.All ||
                b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called by a pickup; the remove_me guard keeps repeated calls from disposing twice or
        /// lowering the room count twice.
        /// </summary>
        public override void Die()
        {
            if (!remove_me)
            {
                if (this.body != null)
                {
                    // Clearing the categories before disposing removes the body from further
                    // collision filtering; nulling the reference makes Update and Draw skip this
                    // rune.
                    this.body.CollisionCategories = Category.None;
                    this.body.Dispose();
                    this.body = null;
                }
                this.remove_me = true;
                // Balances the increment made in CreatePhysicalObject.
                screen_source.current_room.num_rune--;
            }
        }

        public override void Update(RunersTime time)
        {
            if (this.body != null)
            {
                // Fires the sparkle when has_time_expired reports 3.0 passed since
                // last_sparkle_time, then restarts that timer from the current game time.
                if (uber_Misc.has_time_expired(3.0f, last_sparkle_time, time))
                {
                    // The sparkle is drawn 3 pixels right of and 3 pixels above the rune's pixel
                    // position.
                    screen_source.TriggerPEMParticle(pickup_sparkle, MyPositionInPixels + new Vector2(3, -3));
                    last_sparkle_time = time.gameTime;
                }
            }
        }

        public override void Draw(RunersTime time)
        {
            if (this.body != null)
            {
                // Each rune opens and closes its own sprite batch with the camera's view
                // transform, so it can be drawn on its own outside any other batch.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                Vector2 position = MyPositionInPixels;
                // A 20 by 20 pixel square; subtracting 10 from X and Y centres it on the body
                // position.
                this.screen_source.ScreenManager.SpriteBatch.Draw(this.texture_world, new Rectangle((int)position.X - 10, (int)position.Y - 10, 20, 20), Color.White);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        /// <summary>
        /// Maps 0 to 9 to the ten types in the same order as SetType(int).
        /// </summary>
        public static Runes GetRandomType()
        {
            int i = Globals.RandomInt(10);
            switch (i)
            {
                case 0:
                    return Runes.Water;
                case 1:
                    return Runes.Fire;
                case 2:
                    return Runes.Air;
                case 3:
                    return Runes.Earth;
                case 4:
                    return Runes.Shock;
                case 5:
                    return Runes.Mind;
                case 6:
                    return Runes.Speed;
                case 7:
                    return Runes.Dark;
                case 8:
                    return Runes.Light;
                case 9:
                    return Runes.Entropy;
                // Any value outside 0 to 9 from RandomInt gives Runes.none.
                default:
                    return Runes.none;
            }
        }

        public void SetType(Runes type)
        {
            this.rune = type;
        }

        /// <summary>
        /// Uses the same 0 to 9 order as GetRandomType; any other value leaves the current type
        /// unchanged.
        /// </summary>
        public void SetType(int i)
        {
            switch (i)
            {
                case 0:
                    this.rune = Runes.Water;
                    break;
                case 1:
                    this.rune = Runes.Fire;
                    break;
                case 2:
                    this.rune = Runes.Air;
                    break;
                case 3:
                    this.rune = Runes.Earth;
                    break;
                case 4:
                    this.rune = Runes.Shock;
                    break;
                case 5:
                    this.rune = Runes.Mind;
                    break;
                case 6:
                    this.rune = Runes.Speed;
                    break;
                case 7:
                    this.rune = Runes.Dark;
                    break;
                case 8:
                    this.rune = Runes.Light;
                    break;
                case 9:
                    this.rune = Runes.Entropy;
                    break;
            }
        }

        /// <summary>
        /// The argument is cast straight to Runes, so it must be the enum's own value, as passed to
        /// statistics in CollisionEvent, not the 0 to 9 order of SetType(int). Unknown values go to
        /// Globals.ERROR and return null.
        /// </summary>
        public static string GetRuneName(int rune)
        {
            switch ((Runes)rune)
            {
                case Runes.Air:
                    return "Air";
                case Runes.Water:
                    return "Water";
                case Runes.Fire:
                    return "Fire";
                case Runes.Earth:
                    return "Earth";
                case Runes.Shock:
                    return "Shock";
                case Runes.Mind:
                    return "Mind";
                case Runes.Speed:
                    return "Speed";
                case Runes.Dark:
                    return "Dark";
                case Runes.Light:
                    return "Light";
                case Runes.Entropy:
                    return "Entropy";
                default:
                    Globals.ERROR("Error invalid rune type (rune name)");
                    return null;
            }
        }

        /// <summary>
        /// Uses the same direct cast as GetRuneName and returns the "up" icon for the type, or null
        /// after Globals.ERROR for an unknown value.
        /// </summary>
        public static Texture2D GetBuffIcon(int rune)
        {
            switch ((Runes)rune)
            {
                case Runes.Air:
                    return DataLoader.buff_icon_air_up;
                case Runes.Water:
                    return DataLoader.buff_icon_water_up;
                case Runes.Fire:
                    return DataLoader.buff_icon_fire_up;
                case Runes.Earth:
                    return DataLoader.buff_icon_earth_up;
                case Runes.Shock:
                    return DataLoader.buff_icon_shock_up;
                case Runes.Mind:
                    return DataLoader.buff_icon_mind_up;
                case Runes.Speed:
                    return DataLoader.buff_icon_speed_up;
                case Runes.Dark:
                    return DataLoader.buff_icon_dark_up;
                case Runes.Light:
                    return DataLoader.buff_icon_light_up;
                case Runes.Entropy:
                    return DataLoader.buff_icon_entropy_up;
                default:
                    Globals.ERROR("Error invalid rune type (buff icon)");
                    return null;
            }
        }

        /// <summary>
        /// Counterpart of GetBuffIcon that returns the "down" icon for the type.
        /// </summary>
        public static Texture2D GetDebuffIcon(int rune)
        {
            switch ((Runes)rune)
            {
                case Runes.Air:
                    return DataLoader.buff_icon_air_down;
                case Runes.Water:
                    return DataLoader.buff_icon_water_down;
                case Runes.Fire:
                    return DataLoader.buff_icon_fire_down;
                case Runes.Earth:
                    return DataLoader.buff_icon_earth_down;
                case Runes.Shock:
                    return DataLoader.buff_icon_shock_down;
                case Runes.Mind:
                    return DataLoader.buff_icon_mind_down;
                case Runes.Speed:
                    return DataLoader.buff_icon_speed_down;
                case Runes.Dark:
                    return DataLoader.buff_icon_dark_down;
                case Runes.Light:
                    return DataLoader.buff_icon_light_down;
                case Runes.Entropy:
                    return DataLoader.buff_icon_entropy_down;
                default:
                    Globals.ERROR("Error invalid rune type (debuff icon)");
                    return null;
            }
        }
    }
}
