/*
 * Builds a shared lookup table of bestiary entries, indexed by an enemy's unique_object_id. Each
 * entry holds display stats, a description, a texture and the source rectangle to cut from that
 * texture. BeastiaryLibraryInit allocates a list padded with 1000 null slots and then calls
 * BeastiaryLibraryDefaults to fill it; the padding has to come first because every write goes
 * through the list indexer. For ordinary enemies, Defaults spawns an enemy through
 * EnemyPackLibrary.SpawnSpecificEnemy and copies its name, base hp, xp and entity type. Boss
 * entries use literal stats and literal slot numbers instead. Every entry starts as Undiscovered,
 * and slots that nothing writes to stay null.
 */
using System.Collections.Generic;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace Runers.Utilities
{
    /// <summary>
    /// Has no instance state: the list in beastiary_entries is its only data, and the two methods
    /// below write to it. Because the class is static, there is one table for the whole program,
    /// and every caller reads and changes the same entries.
    /// </summary>
    static class BeastiaryLibrary
    {
        /// <summary>
        /// Slot i holds the entry for the enemy whose unique_object_id is i, or null if nothing was
        /// registered there. The field and the entries' fields are public, so a reader can change
        /// an entry's status in place. Rebuilding the table through Init swaps in a new list
        /// object, and code still holding a reference to the old list keeps seeing the old entries.
        /// </summary>
        public static List<BeastiaryEntry> beastiary_entries;

        /// <summary>
        /// Creates a fresh list, pads it, then fills it. Calling it a second time throws away the
        /// previous list with every status stored in it, so discovery state that lives only in this
        /// table returns to Undiscovered. It needs a ScreenManager whose Content can load every
        /// texture path used in Defaults.
        /// </summary>
        public static void BeastiaryLibraryInit(ScreenManager sm)
        {
            // The 1000 here sets capacity only. The new list still has Count 0, so writing to any
            // index now would throw ArgumentOutOfRangeException. The capacity just spares the
            // padding loop from regrowing the backing array while it adds its 1000 items.
            BeastiaryLibrary.beastiary_entries = new List<BeastiaryEntry>(1000);
            // Adds exactly 1000 nulls, which makes indices 0 through 999 writable with the
            // indexer. An enemy whose unique_object_id is 1000 or more, or negative, would make
            // its write in Defaults throw. This loop bound and the capacity above set the largest
            // usable id, and both need to change together for ids to pass 999.
            for (int i = 0; i < 1000; i++)
            {
                // Null marks an empty slot. Any slot that Defaults does not write stays null, so
                // code that walks the table by index has to test for null before using an entry.
                BeastiaryLibrary.beastiary_entries.Add(null);
            }
            // Must come after the padding loop, because Defaults assigns by index and the slots
            // have to exist already. If Defaults were called alone before any Init,
            // beastiary_entries would still be null and the first assignment would throw
            // NullReferenceException.
            BeastiaryLibrary.BeastiaryLibraryDefaults(sm);
        }

        /// <summary>
        /// Writes one BeastiaryEntry per listed enemy into the slot equal to that enemy's
        /// unique_object_id, then writes the boss entries into fixed slots. It never clears the
        /// list, so only the slots it touches are reset, and each one gets a new object with status
        /// Undiscovered. If a texture fails to load, the method stops at that point: earlier slots
        /// are already filled and later ones keep their previous contents.
        /// </summary>
        public static void BeastiaryLibraryDefaults(ScreenManager sm)
        {
            // Minion Entry
            BeastiaryEntry be = new BeastiaryEntry();
            // Reused by every ordinary block below. The enemy it refers to is kept only long
            // enough to copy a few fields, and once the method returns this class holds no
            // reference to it.
            Objects.Enemy temp_enemy;
            // The enemy is built here only so its stats can be read. Every call in this method
            // passes the same null PhysicsGameScreen and -2; how the spawn treats those arguments
            // is decided inside EnemyPackLibrary. If the spawn returned null, the field reads just
            // below would throw NullReferenceException.
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Bat,
                (PhysicsGameScreen) null, -2);
            // Name, base_hp, xp and entity_type are copied at build time. The entry does not
            // follow later changes on any enemy object; it shows what the spawn produced when the
            // table was built.
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            // The description is not read from the enemy but taken from a GameText member chosen
            // in each block. Adding an enemy to the bestiary therefore takes both a spawnable
            // MasterEnemyList value and a matching text member written into its own block here.
            be.description = GameText.BeastiaryLibraryBatDescription;
            // ContentManager caches loaded assets by name, so blocks further down that load the
            // same path get the same Texture2D instance rather than a second copy. A path with no
            // built asset throws ContentLoadException, which ends the method at this block.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/bat/bat");
            // Rectangle takes x, y, width, height. This is a 32 by 32 cell whose top edge is at 0
            // + 224 = 224. In a sheet cut into 32-pixel rows, 224 / 32 = 7, which is the eighth
            // row counting from row 0.
            be.frame_rectangle = new Rectangle(0, 0 + 224, 32, 32);
            // Every block in this method stores its entry as Undiscovered. Moving an entry to
            // another status is left to whoever reads the public list.
            be.status = Enums.BeastiaryStatus.Undiscovered;
            // The slot comes from the spawned enemy, not from the MasterEnemyList value passed in.
            // If two enemies reported the same unique_object_id, they would share a slot and the
            // later block would silently replace the earlier entry.
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            // IcePhoenix goes through the ordinary spawn path, so its stats are copied from the
            // spawned enemy. is_boss is not assigned in this block, unlike the literal boss blocks
            // near the end.
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.IcePhoenix,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryIcePhoenixDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/fireboss2/ice_phoenix_Big");
            // texture_scale is assigned in only some blocks; where a block leaves it out, the
            // entry keeps the BeastiaryEntry default. Applied to this block's 112-pixel-wide cell,
            // 0.7 would give 112 × 0.7 = 78.4 pixels across.
            be.texture_scale = 0.7f;
            // One 112 by 80 cell taken from the sheet's top-left corner, a wider cell than the
            // 32-pixel bat cells around it.
            be.frame_rectangle = new Rectangle(0, 0, 112, 80);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Speedster,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibrarySpeedsterDescription;
            // This is a different sheet from the plain bat's, yet the rectangle below is the same
            // (0, 224, 32, 32). That rectangle reaches down to y = 224 + 32 = 256, so it lies
            // inside this sheet only if the sheet is at least 256 pixels tall.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/bat/bat_speedster_temp");
            be.frame_rectangle = new Rectangle(0, 0 + 224, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Swarmer,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibrarySwarmerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/bat/bat_swarmer_temp");
            // With a 32-pixel cell, a scale of 0.75 works out to 32 × 0.75 = 24 pixels across. The
            // cell itself is the same bat rectangle used by Bat and Speedster.
            be.texture_scale = 0.75f;
            be.frame_rectangle = new Rectangle(0, 0 + 224, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Rat,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryRatDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/rat/rat_brown");
            // 1 * 32 and 2 * 32 give x = 32 and y = 64, which is the second column and third row
            // of a sheet cut into 32-pixel cells. Writing the offsets as multiples keeps the
            // column and row visible.
            be.frame_rectangle = new Rectangle(1 * 32, 2 * 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.TimeWraith,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryTimeWraithDescription;
            // Loads the time_wraith sheet and reads it with the same (32, 64) 32-pixel cell as the
            // rat entry above, so this sheet has to share that cell layout for the rectangle to
            // land on the same spot.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/wraith/time_wraith");
            be.frame_rectangle = new Rectangle(1 * 32, 2 * 32, 32, 32);
            // The scale is assigned after the rectangle here, while other blocks assign it first.
            // The order makes no difference, because both fields are set on the entry before it is
            // stored.
            be.texture_scale = 1.3f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.GiantRat,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryGiantRatDescription;
            // This loads the same asset path as Rat, so both entries hold the one cached texture
            // and read the same (32, 64) cell. The 2.5 scale below, where Rat keeps the default,
            // is the only display field that tells the two pictures apart.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/rat/rat_brown");
            // 2.5 × 32 = 80, so if the scale is applied to the 32-pixel cell, this entry draws 80
            // pixels across.
            be.texture_scale = 2.5f;
            be.frame_rectangle = new Rectangle(1 * 32, 2 * 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceWaterMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceWaterMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_water_mage/novice_water_mage_sprite_sheet");
            // Novice mage sheets are read as 28 by 48 cells. 1 * 28 = 28 selects the second column
            // of the first row, starting at y = 0.
            be.frame_rectangle = new Rectangle(1 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceFireMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceFireMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet");
            be.frame_rectangle = new Rectangle(1 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceAirMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceAirMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_air_mage/novice_air_mage_sprite_sheet");
            // Air, water, fire, shock, mind, light and entropy novices all read column 1 (x = 28).
            // Earth, speed and dark novices read column 0, so the column differs per sheet even
            // though the cell size is shared.
            be.frame_rectangle = new Rectangle(1 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceEarthMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceEarthMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet");
            // 0 * 28 = 0, the first column, unlike the water, fire and air novices above, which
            // start at x = 28. The cell is still 28 by 48.
            be.frame_rectangle = new Rectangle(0 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceShockMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceShockMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet");
            be.frame_rectangle = new Rectangle(1 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceMindMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceMindMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet");
            be.frame_rectangle = new Rectangle(1 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceSpeedMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceSpeedMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet");
            // This is also column 0, at x = 0. The 28 by 48 size has to match the
            // novice_speed_mage sheet's own layout for this cell to line up.
            be.frame_rectangle = new Rectangle(0 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceDarkMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceDarkMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet");
            // The dark novice reads column 0 as well; the light and entropy novices that follow go
            // back to column 1.
            be.frame_rectangle = new Rectangle(0 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceLightMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceLightMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_light_mage/novice_light_mage_sprite_sheet");
            be.frame_rectangle = new Rectangle(1 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NoviceEntropyMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNoviceEntropyMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_entropy_mage/novice_entropy_mage_sprite_sheet");
            // This closes the run of novice mages; every novice mage block, from water to entropy,
            // uses a 28 by 48 cell in the top row.
            be.frame_rectangle = new Rectangle(1 * 28, 0, 28, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Bombadier,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBombadierDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/bombadier/bombadier");
            // A 48 by 64 cell starting at y = 2 * 32 = 64. Since 64 / 64 = 1, that is the second
            // row if the sheet is laid out in 64-pixel rows.
            be.frame_rectangle = new Rectangle(0, 2 * 32, 48, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.HellBat,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryHellBatDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/bat/hellbat");
            be.frame_rectangle = new Rectangle(0, 0 + 224, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.BigSkeleton,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBigSkeletonDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/big_skeleton/big_skeleton");
            // 0.8 applied to the 48 by 96 cell below gives 38.4 by 76.8 pixels.
            be.texture_scale = 0.8f;
            // A tall 48 by 96 cell whose top edge is at 3 * 32 = 96, which is exactly one cell
            // height down from the top of the sheet.
            be.frame_rectangle = new Rectangle(0, 3 * 32, 48, 96);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.FirebornVoidling,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryFirebornVoidlingDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/voidling/voidling_fire_boss");
            // 1.2 × 48 = 57.6, the width this 48-pixel cell would reach if the scale is applied to
            // it.
            be.texture_scale = 1.2f;
            // One 48 by 48 cell from the origin of the voidling_fire_boss sheet, although the
            // entry itself takes its stats from the spawned FirebornVoidling.
            be.frame_rectangle = new Rectangle(0, 0, 48, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Imp,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryImpDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/imp/imp_fire");
            // Imp, ImpPrime, AquaImp, ArcaneImp and DarkImp each load a separate sheet from the
            // imp folder but read the same top-left 32 by 32 cell.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ImpPrime,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryImpPrimeDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/imp/imp_entropy");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            // This is the only imp entry that sets a scale: 2 × 32 = 64 pixels across if the scale
            // multiplies the shared imp cell.
            be.texture_scale = 2f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.AquaImp,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryAquaImpDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/imp/imp_water");
            // AquaImp keeps the default scale, so its cell is shown at the same size as the plain
            // Imp.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ArcaneImp,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryArcaneImpDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/imp/imp_mind");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.DarkImp,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryDarkImpDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/imp/imp_dark");
            // DarkImp ends the imp run with the same (0, 0, 32, 32) cell and no scale of its own.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.GasCloud,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryGasCloudDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/gas_cloud/gas_cloud_beastiary");
            // The whole entry picture is the 64 by 64 cell at the origin.
            be.frame_rectangle = new Rectangle(0, 0, 64, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.TwinMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryTwinMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/necromancer/twin_mage");
            // TwinMage, Hunter, Summoner and ShadowAssassin load separate sheets from the
            // necromancer folder and read the same (0, 0, 32, 32) cell. Necromancer further down
            // does the same.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Hunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/necromancer/hunter");
            // Hunter here is the entry for the MasterEnemyList.Hunter spawn. It is a separate slot
            // and sheet from the coloured hunter entries further down, which load from the hunter
            // folder.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Summoner,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibrarySummonerDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/necromancer/summoner");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ShadowAssassin,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryShadowAssassinDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/necromancer/shadow_assassin");
            // ShadowAssassin ends this necromancer-folder group, again with the origin 32 by 32
            // cell and the default scale.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Slime,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibrarySlimeDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/slime/blue_1");
            // Slime, AcridOoze and FloatingBrain load separate images from the slime folder, each
            // read as the origin 32 by 32 cell.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.AcridOoze,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            // This block picks its description from GameText by hand, as every ordinary block here
            // does, so the text member is chosen independently of the MasterEnemyList value above.
            be.description = GameText.BeastiaryLibraryAcridNameDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/slime/green_1");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ConsumingSlime,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryConsumingSlimeDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/slime/bigblack");
            // 32f / 150f ≈ 0.2133, and 150 × 0.2133 ≈ 32, the width of the 32-pixel cells around
            // it. The f suffix keeps this a float division; written with integer literals, 32 /
            // 150 would be 0.
            be.texture_scale = 32f / 150f;
            // A single 150 by 150 cell, much larger than the other slime images, which is why the
            // small scale above is assigned.
            be.frame_rectangle = new Rectangle(0, 0, 150, 150);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.FloatingBrain,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryFloatingBrainDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/slime/brain");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.RatNest,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryRatNestDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/ratnest/rat_nest_beastiary");
            // A 32 by 48 cell at the origin of the rat nest's own bestiary image, taller than the
            // 32-pixel rat cells.
            be.frame_rectangle = new Rectangle(0, 0, 32, 48); 
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.CrawlerMama,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryCrawlerMamaDescription;
            // This is the same asset path as the Crawler entry that follows, so both share one
            // cached texture and read the same (0, 32) cell. The only visual difference between
            // them is the 2f scale in this block.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/crawler/crawler_big");
            be.texture_scale = 2f;
            // y = 32 skips the first 32-pixel row, so the cell comes from the second row of
            // crawler_big.
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Crawler,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryCrawlerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/crawler/crawler_big");
            // Crawler keeps the default scale, so it shows the same cell as CrawlerMama at the
            // unscaled size.
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MagnetCrawler,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMagnetCrawlerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/crawler/crawler_big_temp_magnet");
            // MagnetCrawler, HellfireCrawler, ShockCrawler and DarkCrawler each load their own
            // crawler sheet and read the same (0, 32, 32, 32) cell. Each of those sheets needs a
            // usable image at that spot.
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.HellfireCrawler,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryHellfireCrawlerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/crawler/crawler_big_red");
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ShockCrawler,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryShockCrawlerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/crawler/crawler_big_temp_green");
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.DarkCrawler,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryDarkCrawlerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/crawler/crawler_big_temp_dark");
            // DarkCrawler closes the crawler group. Like every crawler block above, it leaves the
            // scale at the default except CrawlerMama.
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.FireKnight,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryFireKnightDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/knight/knight_fire");
            // The knight sheets are read as 32 by 48 cells from the origin. FireKnight,
            // ShockKnight, WhiteKnight, DarkKnight, IceKnight and ChaosKnight all use this
            // rectangle and leave the scale at the default.
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ShockKnight,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryShockKnightDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/knight/knight_shock");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.WhiteKnight,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryWhiteKnightDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/knight/knight_light");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.DarkKnight,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryDarkKnightDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/knight/knight_dark");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.IceKnight,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryIceKnightDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/knight/knight_water");
            // IceKnight loads the knight_water sheet. The asset path and the MasterEnemyList value
            // are chosen separately in each block, so they can be edited independently.
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ChaosKnight,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryChaosKnightDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/knight/knight_mind");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.LightElemental,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryLightElementalDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/light_elemental/light_elemental");
            // The elemental and spirit entries, from LightElemental through GreaterDarkSpirit,
            // read a narrow 16 by 32 cell at the origin of their sheets.
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.EarthElemental,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryEarthElementalDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/elemental/earth_elemental");
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.HauntingSpirit,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryHauntingSpiritDescription;
            // HauntingSpirit loads mind_elemental from the elemental folder. The EtherElemental
            // block below loads mind_elemental from the light_elemental folder, and since the full
            // names differ, these are two separately cached assets.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/elemental/mind_elemental");
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.EntropyElemental,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryEntropyElementalDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/elemental/entropy_elemental");
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.EtherElemental,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryEtherElementalDescription;
            // The path differs from HauntingSpirit's only by folder. A content manager keys assets
            // by the whole path, so this gets its own texture.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/light_elemental/mind_elemental");
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.EssenceOfAir,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryEssenceOfAirDescription;
            // EssenceOfAir, SparkElemental, FireSpirit and DarkSpirit all load from the
            // light_elemental folder and use the same 16 by 32 origin cell.
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/light_elemental/essence_of_air");
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.SparkElemental,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibrarySparkElementalDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/light_elemental/spark_elemental_temp");
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.FireSpirit,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryFireSpiritDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/light_elemental/fire_elemental_temp");
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.DarkSpirit,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryDarkSpiritDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/light_elemental/dark_spirit_temp");
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.GreaterDarkSpirit,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryGreaterDarkSpiritDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/elemental/dark_elemental");
            // 1.5 applied to the 16 by 32 cell gives 24 by 48 pixels. This is the only elemental
            // or spirit entry here that sets a scale.
            be.texture_scale = 1.5f;
            be.frame_rectangle = new Rectangle(0, 0, 16, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.FocusedWitch,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryFocusedWitchDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/witch/witch");
            // y = 1 * 32 = 32 takes the second 32-pixel row. FocusedWitch, BatWitch, SpitefulWitch
            // and ShroudedNinja all read the cell (0, 32, 32, 32).
            be.frame_rectangle = new Rectangle(0, 1 * 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;
            
            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.BatWitch,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBatWitchDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/witch/bat_witch");
            be.frame_rectangle = new Rectangle(0, 1 * 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.SpitefulWitch,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibrarySpitefulWitchDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/witch/spiteful_witch");
            be.frame_rectangle = new Rectangle(0, 1 * 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ShroudedNinja,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryShroudedNinjaDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/assassin/assassin");
            // ShroudedNinja loads the assassin sheet but uses the same second-row 32-pixel cell as
            // the three witch entries above it.
            be.frame_rectangle = new Rectangle(0, 1 * 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.WindHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryWindHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hunter/Hunter_Air");
            // Hunter sheets are cut into 32 by 48 cells. y = 48 is one cell height down, the
            // second row. Every coloured hunter, from WindHunter through SpeedHunter, uses this
            // rectangle with the default scale.
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.FlameHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryFlameHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hunter/Hunter_Fire");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ShockHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryShockHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hunter/Hunter_shock");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.LightHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryLightHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hunter/Hunter_light");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.DarkHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryDarkHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hunter/Hunter_dark");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.HiddenHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryHiddenHunterDescription;
            // HiddenHunter loads Hunter_mind; as with the other hunters, the sheet path and the
            // description are assigned by hand in this block.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hunter/Hunter_mind");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.AquaHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryAquaHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hunter/Hunter_water");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ChaosHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryChaosHunterDescription;
            // ChaosHunter loads Hunter_entropy and reads the same (0, 48) cell as the other
            // coloured hunters.
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/hunter/Hunter_entropy");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.EarthHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryEarthHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hunter/Hunter_Earth");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.SpeedHunter,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibrarySpeedHunterDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/hunter/Hunter_Speed");
            be.frame_rectangle = new Rectangle(0, 48, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterWaterMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterWaterMageDescription;
            // The master mage sheets (mage3_) are stored in the novice_ folders and read as a 32
            // by 48 cell at the origin. That cell is four pixels wider than the 28-pixel novice
            // cells, so the rectangle cannot be copied from the novice blocks.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_water_mage/mage3_water");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterFireMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterFireMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/novice_fire_mage/mage3_fire");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterAirMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterAirMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/novice_air_mage/mage3_air");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterEarthMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterEarthMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_earth_mage/mage3_earth");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterShockMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterShockMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/novice_shock_mage/mage3_shock");
            // Every master mage, water through entropy, uses (0, 0, 32, 48) and leaves the scale
            // at the default.
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterMindMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterMindMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_mind_mage/mage3_mind");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterSpeedMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterSpeedMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/novice_speed_mage/mage3_speed");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterDarkMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterDarkMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_dark_mage/mage3_dark");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterLightMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterLightMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_light_mage/mage3_light");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MasterEntropyMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMasterEntropyMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_entropy_mage/mage3_entropy");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.CursedBeing,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryCursedBeingDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/cursedbeing/cursed_temp");
            // y = 32 takes the second row of 32-pixel cells from this sheet, not the top row used
            // by many entries nearby.
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanWaterMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanWaterMageDescription;
            // The journeyman sheets (mage2_) also sit in the novice_ folders and share the master
            // mages' 32 by 48 origin cell, not the novice 28-pixel cells.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_water_mage/mage2_water");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanFireMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanFireMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/novice_fire_mage/mage2_fire");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanAirMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanAirMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/novice_air_mage/mage2_air");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanEarthMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanEarthMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_earth_mage/mage2_earth");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanShockMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanShockMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/novice_shock_mage/mage2_shock");
            // As with the master mages, every journeyman mage block from water to entropy uses the
            // same rectangle and no scale.
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanMindMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanMindMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_mind_mage/mage2_mind");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanSpeedMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanSpeedMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                    "enemies/novice_speed_mage/mage2_speed");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanDarkMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanDarkMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_dark_mage/mage2_dark");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanLightMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanLightMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_light_mage/mage2_light");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.JourneymanEntropyMage,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryJourneymanEntropyMageDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/novice_entropy_mage/mage2_entropy");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Treant,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryTreantDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/treant/treant");
            // A 48 by 48 cell at the origin. Treant and WildTreant load separate sheets but read
            // the same rectangle.
            be.frame_rectangle = new Rectangle(0, 0, 48, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.YggdrasilBranch,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryYggdrasilBranchDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/treant/yggdrasil");
            // x = 48 skips one 48-pixel column, so this 48 by 80 cell is the second column of the
            // top row of the yggdrasil sheet.
            be.frame_rectangle = new Rectangle(48, 0, 48, 80);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.WildTreant,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryWildTreantDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/treant/wild_treant");
            be.frame_rectangle = new Rectangle(0, 0, 48, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.IceVoidling,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            // The GameText member is picked by hand here as in every block, so its name need not
            // follow the MasterEnemyList value.
            be.description = GameText.BeastiaryLibraryIcyVoidlingDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/voidling/voidling_blue");
            // IceVoidling, FlameVoidling, UnstableVoidling and ShiftingVoidling each load their
            // own voidling sheet and read the origin 32 by 32 cell.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.FlameVoidling,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryFlameVoidlingDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/voidling/voidling_red");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.UnstableVoidling,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryUnstableVoidlingDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/voidling/voidling");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ShiftingVoidling,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryShiftingVoidlingDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/voidling/voidling_yellow");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.RockGolem,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryRockGolemDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/earthboss3/rock_golem");
            // A 64 by 80 cell. With the 0.5 scale that follows, it works out to 32 by 40 pixels.
            be.frame_rectangle = new Rectangle(0, 0, 64, 80);
            be.texture_scale = 0.5f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Burrower,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBurrowerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/burrower/burrower");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Rumbler,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryRumblerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/burrower/burrower_big");
            be.texture_scale = 0.9f;
            be.frame_rectangle = new Rectangle(0, 0, 64, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.BurrowerKing,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBurrowerKingDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/burrower/burrower_king");
            be.texture_scale = 0.9f;
            be.frame_rectangle = new Rectangle(0, 0, 64, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.BurrowerScout,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBurrowerScoutDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/burrower/burrower_scout_temp");
            // BurrowerScout uses the small 32 by 32 cell like Burrower, not the 64-pixel cell of
            // its two larger relatives.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Stonides,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryStonidesDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/stonides/stonide");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Hermit,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryHermitDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hermit/hermit_temp");
            // y = 1 * 54 = 54 takes the second row of 28 by 54 cells. Hermit, MudGolem, Skeleton,
            // RedBones and NecroSkeleton all use this rectangle.
            be.frame_rectangle = new Rectangle(0, 1 * 54, 28, 54);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Zombie,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryZombieDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/zombie/zombie");
            // Zombie and HatchetZombie load the same zombie asset with the same (0, 32, 32, 32)
            // cell and no scale. Their pictures are identical, and only the copied stats, the name
            // and the description tell them apart.
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.HatchetZombie,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryHatchetZombieDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/zombie/zombie");
            be.frame_rectangle = new Rectangle(0, 32, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ZombieUnderlord,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryZombieUnderlordDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/zombie/zombie_underlord");
            // A 64 by 64 cell whose top edge is at 2 * 32 = 64, one 64-pixel cell height down the
            // zombie_underlord sheet.
            be.frame_rectangle = new Rectangle(0, 2 * 32, 64, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MudGolem,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMudGolemDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/golem/golem");
            // 1.4 applied to the 28 by 54 cell gives 39.2 by 75.6 pixels.
            be.texture_scale = 1.4f;
            be.frame_rectangle = new Rectangle(0, 1 * 54, 28, 54);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Skeleton,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibrarySkeletonDescription;
            be.texture = sm.Content.Load<Texture2D>(
            "enemies/skeleton/skeleton");
            be.frame_rectangle = new Rectangle(0, 1 * 54, 28, 54);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.RedBones,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryRedBonesDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/skeleton/redbones");
            be.frame_rectangle = new Rectangle(0, 1 * 54, 28, 54);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NecroSkeleton,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNecroSkeletonDescription;
            // This is the same skeleton asset and cell as the Skeleton entry, so the texture is
            // shared. The 0.8 scale makes this entry's picture different.
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/skeleton/skeleton");
            be.texture_scale = 0.8f;
            be.frame_rectangle = new Rectangle(0, 1 * 54, 28, 54);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Necromancer,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNecromancerDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/necromancer/necromancer");
            // Necromancer loads its own sheet from the same folder as TwinMage, Hunter, Summoner
            // and ShadowAssassin and uses their origin 32 by 32 cell.
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Bandit,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBanditDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/bandit/bandit");
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.BanditAce,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBanditAceDescription;
            // Bandit, BanditAce and BanditKing share the bandit asset and the origin 32 by 32
            // cell. The scale grows from the default to 1.1 to 1.2 (35.2 then 38.4 pixels on a
            // 32-pixel cell).
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/bandit/bandit");
            be.texture_scale = 1.1f;
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.BanditKing,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryBanditKingDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/bandit/bandit");
            be.texture_scale = 1.2f;
            be.frame_rectangle = new Rectangle(0, 0, 32, 32);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.MysticStatue,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryMysticStatueDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/statue/mystic_statue");
            // 0.6 applied to the 48 by 96 cell gives 28.8 by 57.6 pixels.
            be.texture_scale = 0.6f;
            be.frame_rectangle = new Rectangle(0, 0, 48, 96);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.PoweredShrine,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryPoweredShrineDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/statue/powered_shrine_temp");
            // PoweredShrine, HellPortal and NetherGateway each load their own sheet and read a 48
            // by 64 origin cell.
            be.frame_rectangle = new Rectangle(0, 0, 48, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.ShrineOfDestiny,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryShrineOfDestinyDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/statue/mystic_statue");
            be.texture_scale = 0.8f;
            // 48 * 2 = 96, equal to the 96-pixel cell height, so this reads the second 96-pixel
            // row. MysticStatue reads the first.
            be.frame_rectangle = new Rectangle(0, 48 * 2, 48, 96);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.HellPortal,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryHellPortalDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/hell_portal/hell_portal");
            be.frame_rectangle = new Rectangle(0, 0, 48, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            be = new BeastiaryEntry();
            temp_enemy = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.NetherGateway,
                (PhysicsGameScreen)null, -2);
            be.name = temp_enemy.name;
            be.hp = temp_enemy.base_hp;
            be.xp = temp_enemy.xp;
            be.type = temp_enemy.entity_type;
            be.description = GameText.BeastiaryLibraryNetherGatewayDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/nether_gateway/nether_gateway");
            be.frame_rectangle = new Rectangle(0, 0, 48, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[temp_enemy.unique_object_id] = be;

            // Boss entries spawn nothing. Name, subname, hp, xp and type are literals here, and
            // is_boss is set, so none of these values follows an enemy definition; they have to be
            // edited in these blocks.
            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryFireBoss1Name;
            be.subname = GameText.BeastiaryLibraryFireBoss1Title;
            be.is_boss = true;
            // 750 hp and 500 xp appear in most boss blocks. DarkBoss2 and MindBoss3 use 1000 hp
            // and the final and metal bosses use 2000, while xp is 500 for every boss.
            be.hp = 750;
            be.xp = 500;
            // type is set directly to EntityType.Boss, unlike the ordinary blocks, which copy
            // entity_type from the spawned enemy.
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryFireBoss1Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/light_elemental/Greater_Fire_Spirit");
            be.texture_scale = 1.1f;
            // A 32 by 48 origin cell. With the 1.1 scale above, it works out to 35.2 by 52.8
            // pixels.
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            // Boss slots are literal numbers, not a spawned enemy's unique_object_id. Because
            // these writes run after every spawned entry, a boss slot that equals some enemy's id
            // replaces that enemy's entry. The literals used (146 to 195) are all distinct and
            // below 1000, so no boss overwrites another and none falls outside the padded list.
            BeastiaryLibrary.beastiary_entries[
                160] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibrarySpeedBoss1Name;
            be.subname = GameText.BeastiaryLibrarySpeedBoss1Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibrarySpeedBoss1Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/speedbossbat/bat_temp");
            // y = 2 * 224 = 448 for a 64 by 64 cell. The rectangle reaches y = 512, so the sheet
            // has to be at least 512 pixels tall for the cell to lie inside it.
            be.frame_rectangle = new Rectangle(0, 2 * 224, 64, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            // Slot 146 is the lowest boss slot written in this method.
            BeastiaryLibrary.beastiary_entries[
                146] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryWaterBoss1Name;
            be.subname = GameText.BeastiaryLibraryWaterBoss1Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryWaterBoss1Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/waterboss1/droploid_water");
            be.texture_scale = 2f;
            // A 150 by 150 cell, the same size as the ConsumingSlime image earlier in the method.
            be.frame_rectangle = new Rectangle(0, 0, 150, 150);
            be.texture_scale = 0.5f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                151] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryEntropyBoss1Name;
            be.subname = GameText.BeastiaryLibraryEntropyBoss1Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryEntropyBoss1Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/entropyboss1/chaotic_one");
            // 112f / 140f = 0.8. Applied to this block's 96-pixel cell, that is 76.8 pixels
            // across.
            be.texture_scale = 112f / 140f;
            be.frame_rectangle = new Rectangle(0, 0, 96, 96);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                158] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryAirBoss1Name;
            be.subname = GameText.BeastiaryLibraryAirBoss1Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryAirBoss1Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/airboss1/nimbirrus");
            // An 80 by 80 origin cell. With the 0.8 scale (112f / 140f) that follows, it comes to
            // 64 by 64 pixels.
            be.frame_rectangle = new Rectangle(0, 0, 80, 80);
            be.texture_scale = 112f / 140f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                148] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryAirBoss2Name;
            be.subname = GameText.BeastiaryLibraryAirBoss2Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryAirBoss2Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/airboss2/stormlord");
            // x = 32 and y = 48 in a 32 by 48 grid, which is the second column and second row.
            // With 1.1 it works out to 35.2 by 52.8 pixels.
            be.frame_rectangle = new Rectangle(1 * 32, 1 * 48, 32, 48);
            be.texture_scale = 1.1f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                162] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryMindBoss2Name;
            be.subname = GameText.BeastiaryLibraryMindBoss2Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryMindBoss2Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/mindboss2/jester");
            // x = 48 and y = 56 in a 48 by 56 grid, which is the second column and second row of
            // the jester sheet.
            be.frame_rectangle = new Rectangle(48, 56 * 1, 48, 56);
            be.texture_scale = 1.2f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                169] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryEarthBoss2Name;
            be.subname = GameText.BeastiaryLibraryEarthBoss2Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryEarthBoss2Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/earthboss2/earth_boss_voidling");
            // x = 96 skips one 96-pixel column, so this is the second cell of the top row, 96 by
            // 88. With 0.9 it would be 86.4 by 79.2 pixels.
            be.frame_rectangle = new Rectangle(96, 0, 96, 88);
            be.texture_scale = 0.9f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                171] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryLightBoss2Name;
            be.subname = GameText.BeastiaryLibraryLightBoss2Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryLightBoss2Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/lightboss2/paladin");
            // x = 32 and y = 64 in a 32 by 64 grid, the second column and second row. 1.2 would
            // give 38.4 by 76.8 pixels.
            be.frame_rectangle = new Rectangle(1 * 32, 64, 32, 64);
            be.texture_scale = 1.2f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                173] = be;

            // No subname is assigned in this block, so the entry keeps whatever subname
            // BeastiaryEntry starts with. Its hp is 1000 rather than the usual 750.
            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryDarkBoss2Name;
            be.is_boss = true;
            be.hp = 1000;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryDarkBoss2Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/darkboss2/darkness");
            // A 64 by 64 origin cell with no scale set, so the BeastiaryEntry default applies.
            be.frame_rectangle = new Rectangle(0, 0, 64, 64);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                167] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryFireBoss2Name;
            be.subname = GameText.BeastiaryLibraryFireBoss2Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryFireBoss2Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/fireboss2/Phoenix_Big");
            be.frame_rectangle = new Rectangle(0, 0, 112, 80);
            // 140f / 175f = 0.8. On the 112 by 80 cell that gives 89.6 by 64 pixels.
            be.texture_scale = 140f / 175f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                178] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryDarkBoss3Name;
            be.subname = GameText.BeastiaryLibraryDarkBoss3Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryDarkBoss3Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/darkboss3/wraith");
            // x = 48 and y = 104 in a 48 by 104 grid, the second column and second row. With 0.8
            // it comes to 38.4 by 83.2 pixels.
            be.frame_rectangle = new Rectangle(48, 104, 48, 104);
            be.texture_scale = 0.8f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                183] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryShockBoss3Name;
            be.subname = GameText.BeastiaryLibraryShockBoss3Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryShockBoss3Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/shockboss3/laboratory_pillar");
            // x = 80 is two 40-pixel columns in, so this is the third 40 by 40 cell of the top row
            // of the pillar sheet.
            be.frame_rectangle = new Rectangle(80, 0, 40, 40);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                187] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryEarthBoss3Name;
            be.subname = GameText.BeastiaryLibraryEarthBoss3Title;
            be.is_boss = true;
            be.hp = 750;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryEarthBoss3Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/earthboss3/guardian");
            // A 64 by 80 origin cell. This is the same size as RockGolem's cell, which also loads
            // from the earthboss3 folder, but this block sets no scale.
            be.frame_rectangle = new Rectangle(0, 0, 64, 80);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                192] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryMindBoss3Name;
            be.subname = GameText.BeastiaryLibraryMindBoss3Title;
            be.is_boss = true;
            // MindBoss3 is the second boss with 1000 hp; its xp stays at 500 like every boss.
            be.hp = 1000;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryMindBoss3Description;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/mindboss3/mind_melter");
            be.frame_rectangle = new Rectangle(0, 0, 32, 48);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                182] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryFinalBossName;
            be.subname = GameText.BeastiaryLibraryFinalBossTitle;
            be.is_boss = true;
            // 2000 hp, the highest in the table, shared only with the metal boss that follows.
            be.hp = 2000;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryFinalBossDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/finalboss/finalboss");
            be.frame_rectangle = new Rectangle(0, 0, 64, 128);
            // 96f / 128f = 0.75. On the 64 by 128 cell that gives 48 by 96 pixels.
            be.texture_scale = 96f / 128f;
            be.status = Enums.BeastiaryStatus.Undiscovered;
            BeastiaryLibrary.beastiary_entries[
                194] = be;

            be = new BeastiaryEntry();
            be.name = GameText.BeastiaryLibraryMetalBossName;
            be.subname = GameText.BeastiaryLibraryMetalBossTitle;
            be.is_boss = true;
            be.hp = 2000;
            be.xp = 500;
            be.type = Enums.EntityType.Boss;
            be.description = GameText.BeastiaryLibraryMetalBossDescription;
            be.texture = sm.Content.Load<Texture2D>(
                "enemies/metalboss/boss_robot");
            // A 48 by 80 origin cell with the default scale and 2000 hp.
            be.frame_rectangle = new Rectangle(0, 0, 48, 80);
            be.status = Enums.BeastiaryStatus.Undiscovered;
            // Slot 195 is the highest boss slot and the last write in the method. By the time it
            // runs, every other entry is in place, so a failure here leaves all other slots
            // filled.
            BeastiaryLibrary.beastiary_entries[
                195] = be;
        }
    }
}
