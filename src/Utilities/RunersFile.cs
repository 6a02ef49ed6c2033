/*
 * Reads and writes one binary save file per game_filename under saves/. The layout is an int
 * version at offset 0, then an int at offset 4 holding where the in-game progress block starts (0
 * when there is none), then the config section, with the progress block, if any, after it.
 * SaveFile rewrites the config and carries the old block over, SaveGame replaces the block, and
 * DestroyGameSave only zeroes the offset. LoadFile, IsGameInProgressSaved and LoadGame read the
 * same layout, so each write order here must match its read order field by field.
 */
using System;
using System.Linq;
using System.Text;
using Rune = Runers.Objects.Rune;
using System.IO;
using UberLibrary;
using static Runers.Utilities.Enums;
using Runers.Objects;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Utilities
{
    class RunersFile
    {
        /// <summary>
        /// Written at offset 0; LoadFile hands negative versions to ConvertFileToLatest.
        /// </summary>
        private const int FILE_VERSION = 0;

        public static void SaveFile()
        {
            FileStream fs = null;
            BinaryWriter writer = null;
            BinaryReader reader = null;
            MemoryStream oldData = null;

            string path = "saves/" + Globals.game_filename + ".rs";

            try
            {
                Directory.CreateDirectory("saves");

                try
                {
                    // Any existing progress block is copied into memory first, because
                    // FileMode.Create below truncates the file. A missing file throws here and is
                    // swallowed, leaving oldData null.
                    fs = File.Open(path, FileMode.Open);
                    reader = new BinaryReader(fs);
                    // Skips the version; the next int is the progress block offset.
                    reader.ReadInt32();
                    int game_progress_start = reader.ReadInt32();
                    if (game_progress_start > 0)
                    {
                        // oldData is non-null only when a block exists, and that is what triggers
                        // the append further down.
                        oldData = new MemoryStream();
                        reader.BaseStream.Seek(game_progress_start, SeekOrigin.Begin);
                        int game_progress_length = reader.ReadInt32();
                        // Steps back over the length int just read, so the copy starts at the
                        // block's own length prefix. The stored length includes that prefix: a
                        // block at 200 with length 300 copies bytes 200 to 499.
                        reader.BaseStream.Seek(-4, SeekOrigin.Current);
                        PlayerStats.CopyStreamN(reader.BaseStream, oldData, game_progress_length);
                    }
                }
                catch (Exception e)
                {
                    // if caught, our file must not have existed (!!!)
                }
                finally
                {
                    // Closing the reader also closes fs, so the file can be reopened with Create.
                    if (reader != null)
                        reader.Close();
                }


                // Create makes or truncates the file, so everything is rewritten from offset 0.
                fs = File.Open(path, FileMode.Create);
                writer = new BinaryWriter(fs);

                writer.Write(FILE_VERSION);
                // The offset slot stays 0 unless an old block is appended below and this slot is
                // patched.
                writer.Write(0); // beginning of in game progress

                // serialize config/first time file
                writer.Write(Globals.first_time);
                // Three bools, in the order LoadFile reads them.
                writer.Write(Globals.ninjabot_unlocked);
                writer.Write(Globals.robot_unlocked);

                // A flag is written only for spells that exist and whose rune1 isn't none, in list
                // order. LoadFile uses the same filter, so adding or removing such spells shifts
                // every later field.
                for (int i = 0; i < Runers.Objects.MasterSpellObject.master_spell_list.Count; i++)
                {
                    if (Runers.Objects.MasterSpellObject.master_spell_list[i] != null &&
                        Runers.Objects.MasterSpellObject.master_spell_list[i].rune1 != Enums.Runes.none)
                    {
                        writer.Write(Runers.Objects.MasterSpellObject.master_spell_list[i].discovered);
                    }
                }

                
                // achievements        
                writer.Write(Globals.difficulties_unlocked);
                // Null achievements write nothing, unlike challenges and boss unlockables, which
                // write placeholders. The set of non-null achievements must therefore be the same
                // at load time.
                for (int i = 0; i < AchievementLibrary.achievements.Count; i++)
                {
                    if (AchievementLibrary.achievements[i] != null)
                    {
                        writer.Write(AchievementLibrary.achievements[i].achieved);
                    }
                }
                // challenges
                for (int i = 0; i < ChallengeLibrary.challenges.Count; i++)
                {
                    if (ChallengeLibrary.challenges[i] != null)
                    {
                        writer.Write((int)ChallengeLibrary.challenges[i].progress);
                        writer.Write((float)ChallengeLibrary.challenges[i].record);
                    }
                    else
                    {
                        // A null slot still takes an int and a float so later fields keep their
                        // positions.
                        writer.Write(0);
                        writer.Write((float)0);
                    }
                }
                // boss unlockables
                for (int i = 0; i < BossUnlockableLibrary.boss_unlockables.Count; i++)
                {
                    if (BossUnlockableLibrary.boss_unlockables[i] != null)
                    {
                        writer.Write((int)BossUnlockableLibrary.boss_unlockables[i].progress);
                        writer.Write(BossUnlockableLibrary.boss_unlockables[i].active);
                    }
                    else
                    {
                        writer.Write(0);
                        writer.Write(false);
                    }
                }
                // beastiary
                for (int i = 0; i < Globals.beastiary_list.Length; i++)
                {
                    // One bool per entry. LoadFile reads beastiary_list.Length of them, so the
                    // array length must not change between save and load.
                    writer.Write(Globals.beastiary_list[i]);
                }

                if (oldData != null)
                {
                    // The old block goes right after the new config section. For example, if the
                    // config now ends at 210, the block is copied to 210 and 210 is written at
                    // offset 4.
                    int game_progress_start = (int)writer.BaseStream.Length;

                    oldData.Seek(0, SeekOrigin.Begin);
                    // Copies the whole saved block, length prefix included, so LoadGame finds the
                    // same bytes at the new offset.
                    PlayerStats.CopyStreamN(oldData, writer.BaseStream, oldData.Length);

                    // write new game_progress_start
                    writer.Seek(4, SeekOrigin.Begin);
                    writer.Write(game_progress_start);
                }
            }
            catch (Exception e)
            {
                // Any failure reaches the caller as a new Exception that doesn't carry the
                // original's details.
                throw new Exception();
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Replaces the in-game progress block of the existing save file with the current player's
        /// state. The file must already exist: FileMode.Open throws otherwise and the catch
        /// swallows it, and SaveFile is what creates the file. The block goes at the old offset
        /// when there is one, or at the end of the file when the offset is 0, and the length and
        /// offset fields are patched last.
        /// </summary>
        public static void SaveGame()
        {
            FileStream fs = null;
            BinaryWriter writer = null;
            BinaryReader reader = null;
            Player player = RoomController.MyPlayer();

            string path = "saves/" + Globals.game_filename + ".rs";

            try
            {
                Directory.CreateDirectory("saves");

                fs = File.Open(path, FileMode.Open);
                writer = new BinaryWriter(fs);
                // Reader and writer wrap the same stream; after the two header reads, the writer
                // seeks to the end explicitly.
                reader = new BinaryReader(fs);
                reader.ReadInt32();
                int game_progress_start = reader.ReadInt32();
                if (game_progress_start > 0)
                {
                    // Cuts off the previous block so the new one replaces it instead of following
                    // it.
                    writer.BaseStream.SetLength(game_progress_start);
                }
                else
                {
                    // With no block yet, the new one starts at the current end of the file.
                    game_progress_start = (int)writer.BaseStream.Length;
                }

                // serialize game progress file
                writer.Seek(0, SeekOrigin.End);

                // Placeholder for the block length, patched at the end; the offset comments below
                // count from just after it.
                writer.Write(0);// length reference of in game progress/ 

                writer.Write(Globals.current_level); // 0
                writer.Write((int)Globals.current_tileset); // 4

                writer.Write(Globals.difficulty_level); // 8
                writer.Write(player.level); // 12
                writer.Write((float)player.xp); // 16

                writer.Write((int)player.player_race.type); // 20
                writer.Write((int)player.player_class.type); // 24

                writer.Write((float)player.base_move_speed); // 28
                writer.Write((float)player.base_damage_input); // 32
                writer.Write((float)player.base_damage_output); // 36
                writer.Write((float)player.base_density); // 40
                writer.Write((float)player.base_bullet_size); // 44
                writer.Write((float)player.base_bullet_density); // 48
                writer.Write((float)player.base_bullet_speed); // 52
                writer.Write((float)player.base_bullet_duration); // 56
                writer.Write((float)player.base_cooldown); // 60
                writer.Write((float)player.base_global_cooldown); // 64
                writer.Write((float)player.base_crit_chance); // 68
                writer.Write((float)player.base_crit_damage_input); // 72
                writer.Write((float)player.base_crit_damage_output); // 76

                writer.Write((int)player.luck); // 80

                writer.Write((float)player.max_hp); // 84
                writer.Write((float)player.current_hp); // 88

                writer.Write(player.doubleCombiners); // 92
                writer.Write(player.tripleCombiners); // 96
                writer.Write(player.firstExtraSpellUnlocked); // 100
                writer.Write(player.secondExtraSpellUnlocked); // 101
                writer.Write(player.thirdExtraSpellUnlocked); // 102


                // Ten rune levels as ints, which LoadGame reads back with ReadInt32.
                for (int i = 0; i < 10; i++)
                {
                    writer.Write((int)player.rune_levels[i]);
                }

            

                // The count comes first so LoadGame knows how many trait records follow. Each
                // trait writes its own extra data after its type and level, and its CustomDataLoad
                // must read exactly that much.
                writer.Write(player.traits.Count);
                for (int i = 0; i < player.traits.Count; i++)
                {
                    writer.Write((int)player.traits[i].type);
                    writer.Write(player.traits[i].level);
                    player.traits[i].CustomDataSave(writer);
                }

                for (int i = 1; i < 8; i++) // 0 is gained from ClassType
                {
                    // Empty slots write -1 and nothing more. Filled slots write the spell's
                    // unique_object_id, which LoadGame uses as an index into master_spell_list.
                    if (player.spells[i] == null)
                    {
                        writer.Write(-1);
                        continue;
                    }

                    writer.Write((int)player.spells[i].unique_object_id);
                    
                    // LoadGame reads these ten back with ReadInt32.
                    for (int j = 0; j < 10; j++)
                    {
                        writer.Write(player.spells[i].rune_levels[j]);
                    }
                    writer.Write((float)player.spells[i].bullet_size);
                    writer.Write((float)player.spells[i].bullet_speed);
                    writer.Write((float)player.spells[i].base_cooldown_modifier);
                    writer.Write((float)player.spells[i].base_damage_modifier);
                    writer.Write((float)player.spells[i].base_global_cooldown_modifier);
                    writer.Write((float)player.spells[i].duration);
                }

                for (int i = 0; i < 16; i++)
                {
                    if (player.runes[i] == null)
                    {
                        // 100 marks an empty rune slot; LoadGame tests for this value, so no rune
                        // type may use it.
                        writer.Write(100);
                    }
                    else
                    {
                        writer.Write((int)player.runes[i].rune);
                        // This bool tells LoadGame whether names and multipliers follow; a rune
                        // without mods ends its record here.
                        if (player.runes[i].mods.Count > 0)
                        {
                            writer.Write(true);
                        }
                        else
                        {
                            writer.Write(false);
                            continue;
                        }
                        // Prefix and suffix use WriteString with length 20, matching
                        // ReadString(reader, 20) in LoadGame. All mods are then collapsed into six
                        // summed multipliers, in the order LoadGame assigns them.
                        uber_Misc.WriteString(writer, player.runes[i].GetPrefix(), 20);
                        uber_Misc.WriteString(writer, player.runes[i].GetSuffix(), 20);
                        // hopefully, the mods will always be in this order xP
                        writer.Write((float)player.runes[i].SumModStatsAsMultiplier(RuneModLibrary.stat.bullet_size));
                        writer.Write((float)player.runes[i].SumModStatsAsMultiplier(RuneModLibrary.stat.bullet_speed));
                        writer.Write((float)player.runes[i].SumModStatsAsMultiplier(RuneModLibrary.stat.cooldown));
                        writer.Write((float)player.runes[i].SumModStatsAsMultiplier(RuneModLibrary.stat.damage_output));
                        writer.Write((float)player.runes[i].SumModStatsAsMultiplier(RuneModLibrary.stat.global_cooldown));
                        writer.Write((float)player.runes[i].SumModStatsAsMultiplier(RuneModLibrary.stat.duration));
                    }
                }

                // The length covers the whole block including its own prefix. For example, a block
                // started at 210 with the stream now 600 long stores 390. SaveFile relies on this
                // when it copies the block.
                int written_game_progress_length = (int)writer.BaseStream.Length - game_progress_start;
                writer.BaseStream.Seek(game_progress_start, SeekOrigin.Begin);
                writer.Write(written_game_progress_length);
                // For a first block, this write is where the offset slot turns from 0 to a
                // position, which IsGameInProgressSaved then reports.
                writer.BaseStream.Seek(4, SeekOrigin.Begin); // move to beginning
                writer.Write(game_progress_start);
            }
            catch (Exception e)
            {
                // do nothing
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Reads the config section of the named save into the globals and libraries, and on
        /// success makes filename the current save. Fields are assigned as they are read. A failure
        /// partway leaves the earlier fields applied, while the method still returns false and
        /// clears game_filename, game_loadable and file_loaded.
        /// </summary>
        public static bool LoadFile(string filename)
        {
            FileStream fs = null;
            BinaryReader reader = null;
            bool success = false;

            string path = "saves/" + filename + ".rs";

            try
            {
                // A missing file throws here and is reset below like any other failure.
                fs = File.Open(path, FileMode.Open);
                reader = new BinaryReader(fs);

                int file_version = reader.ReadInt32();
                if (file_version < 0)
                {
                    ConvertFileToLatest(reader);
                }

                // The progress offset isn't used here; IsGameInProgressSaved reads it again after
                // success.
                reader.ReadInt32();

                Globals.first_time = reader.ReadBoolean();
                Globals.ninjabot_unlocked = reader.ReadBoolean();
                Globals.robot_unlocked = reader.ReadBoolean();

                // Same filter and order as SaveFile, so each flag lands on the spell it was saved
                // for.
                for (int i = 0; i < Runers.Objects.MasterSpellObject.master_spell_list.Count; i++)
                {
                    if (Runers.Objects.MasterSpellObject.master_spell_list[i] != null &&
                        Runers.Objects.MasterSpellObject.master_spell_list[i].rune1 != Enums.Runes.none)
                    {
                        Runers.Objects.MasterSpellObject.master_spell_list[i].discovered = reader.ReadBoolean();
                    }
                }

                // achievements
                Globals.difficulties_unlocked = reader.ReadInt32();
                for (int i = 0; i < AchievementLibrary.achievements.Count; i++)
                {
                    if (AchievementLibrary.achievements[i] != null)
                    {
                        AchievementLibrary.achievements[i].achieved = reader.ReadBoolean();
                    }
                }
                // challenges
                for (int i = 0; i < ChallengeLibrary.challenges.Count; i++)
                {
                    if (ChallengeLibrary.challenges[i] != null)
                    {
                        ChallengeLibrary.challenges[i].progress = (Progress)reader.ReadInt32();
                        ChallengeLibrary.challenges[i].record = reader.ReadSingle();
                    }
                    else
                    {
                        // Skips the placeholder int and float written for a null slot.
                        reader.ReadInt32();
                        reader.ReadSingle();
                    }
                }
                // boss unlockables
                for (int i = 0; i < BossUnlockableLibrary.boss_unlockables.Count; i++)
                {
                    if (BossUnlockableLibrary.boss_unlockables[i] != null)
                    {
                        BossUnlockableLibrary.boss_unlockables[i].progress = (Progress)reader.ReadInt32();
                        BossUnlockableLibrary.boss_unlockables[i].active = reader.ReadBoolean();
                    }
                    else
                    {
                        reader.ReadInt32();
                        reader.ReadBoolean();
                    }
                }
                // beastiary
                for (int i = 0; i < Globals.beastiary_list.Length; i++)
                {
                    Globals.beastiary_list[i] = reader.ReadBoolean();
                }
                // Reached only when every read succeeded.
                success = true;
            }
            catch (Exception e)
            {
                // do nothing!
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            if (success)
            {
                // IsGameInProgressSaved uses Globals.game_filename, so it is set to filename first.
                Globals.game_filename = filename;
                Globals.game_loadable = IsGameInProgressSaved();
                Globals.file_loaded = true;
            }
            else
            {
                Globals.game_loadable = false;
                Globals.file_loaded = false;
                Globals.game_filename = "";
            }
            return success;
        }

        /// <summary>
        /// Returns true only when the current save file exists and its offset slot at bytes 4 to 7
        /// is positive. A missing file, a short file or any read error gives false.
        /// </summary>
        public static bool IsGameInProgressSaved()
        {
            bool success = false;
            FileStream fs = null;
            BinaryReader reader = null;

            string path = "saves/" + Globals.game_filename + ".rs";

            try
            {
                if (!File.Exists(path))
                {
                    return false;
                }
                fs = File.Open(path, FileMode.Open);
                reader = new BinaryReader(fs);

                reader.ReadInt32();
                int game_progress_start = reader.ReadInt32();
                if (game_progress_start > 0)
                {
                    success = true;
                }
            }
            catch (Exception e)
            {
                // do nothing!
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
            return success;
        }

        /// <summary>
        /// Marks the in-game progress as gone by writing 0 into the offset slot, leaving the
        /// block's bytes in the file. LoadGame and IsGameInProgressSaved then see no game. The next
        /// SaveFile drops those bytes, since it copies a block only when the offset is positive,
        /// and the next SaveGame appends a fresh block after them.
        /// </summary>
        public static void DestroyGameSave()
        {
            FileStream fs = null;
            BinaryWriter writer = null;

            string path = "saves/" + Globals.game_filename + ".rs";

            try
            {
                if (!File.Exists(path))
                {
                    return;
                }
                fs = File.Open(path, FileMode.Open);
                writer = new BinaryWriter(fs);
                // The stream starts at 0, so seeking 4 from the current position lands on the
                // offset slot.
                writer.Seek(4, SeekOrigin.Current);
                writer.Write(0);
            }
            catch (Exception e)
            {
                Globals.ERROR("Error while destroying Game Save Game");
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Rebuilds the player from the progress block in the order SaveGame wrote it, then hands
        /// the player's statistics to PlayerStats.LoadInProgressStats. When there is no file or the
        /// offset is 0, it returns having changed only race_applied. Errors are logged, and
        /// whatever was read before an error stays on the player.
        /// </summary>
        public static void LoadGame()
        {
            FileStream fs = null;
            BinaryReader reader = null;
            Player player = RoomController.MyPlayer();

            // Set before any check, so it holds even when no game gets loaded.
            player.race_applied = true;

            string path = "saves/" + Globals.game_filename + ".rs";

            try
            {
                if (!File.Exists(path))
                {
                    return;
                }
                fs = File.Open(path, FileMode.Open);
                reader = new BinaryReader(fs);

                reader.ReadInt32();


                int game_progress_start = reader.ReadInt32();
                if (game_progress_start == 0)
                {
                    return;
                }

                reader.BaseStream.Seek(game_progress_start, SeekOrigin.Begin);

                int length = reader.ReadInt32(); // unecessary info!

                Globals.current_level = reader.ReadInt32();
                Globals.current_tileset = (Tilesets)reader.ReadInt32();
                Globals.difficulty_level = reader.ReadInt32();
                player.level = reader.ReadInt32();
                player.xp = reader.ReadSingle();

                
                // Race and class are rebuilt from the stored type ints through their libraries.
                player.player_race = RaceLibrary.SelectRace(reader.ReadInt32());
                player.player_class = ClassLibrary.SelectClass(reader.ReadInt32());
                // Slot 0 isn't stored; it is rebuilt from the class just loaded, so the class must
                // be read first.
                player.spells[0] = ClassLibrary.GetClassSpell(player.player_class.type, player, false, -1);
                

                player.base_move_speed = reader.ReadSingle();
                player.base_damage_input = reader.ReadSingle();
                player.base_damage_output = reader.ReadSingle();
                player.base_density = reader.ReadSingle();
                player.base_bullet_size = reader.ReadSingle();
                player.base_bullet_density = reader.ReadSingle();
                player.base_bullet_speed = reader.ReadSingle();
                player.base_bullet_duration = reader.ReadSingle();
                player.base_cooldown = reader.ReadSingle();
                player.base_global_cooldown = reader.ReadSingle();
                player.base_crit_chance = reader.ReadSingle();
                player.base_crit_damage_input = reader.ReadSingle();
                player.base_crit_damage_output = reader.ReadSingle();

                player.luck = reader.ReadInt32();

                player.max_hp = reader.ReadSingle();
                player.current_hp = reader.ReadSingle();

                player.doubleCombiners = reader.ReadInt32();
                player.tripleCombiners = reader.ReadInt32();
                player.firstExtraSpellUnlocked = reader.ReadBoolean();
                player.secondExtraSpellUnlocked = reader.ReadBoolean();
                player.thirdExtraSpellUnlocked = reader.ReadBoolean();

                for (int i = 0; i < 10; i++)
                {
                    player.rune_levels[i] = reader.ReadInt32();
                }
                int num_of_traits = reader.ReadInt32();
                for (int i = 0; i < num_of_traits; i++)
                {
                    // The stored type indexes TraitLibrary.traits directly, so each trait must
                    // keep its position in that list between save and load.
                    Trait t = TraitLibrary.traits[reader.ReadInt32()].func_create_instance(player);
                    t.level = reader.ReadInt32();
                    t.CustomDataLoad(reader);
                    player.traits.Add(t);
                }

                for (int i = 1; i < 8; i++) // 0 is gained from ClassType
                {
                    int num = reader.ReadInt32();
                    if (num != -1)
                    {
                        // The saved unique_object_id is used as an index into master_spell_list,
                        // so a spell's id must equal its position there.
                        player.spells[i] = Runers.Objects.MasterSpellObject.master_spell_list[num].CreateInstance(player, false, -1);
                        for (int j = 0; j < 10; j++)
                        {
                            player.spells[i].rune_levels[j] = reader.ReadInt32();
                        }
                        player.spells[i].bullet_size = reader.ReadSingle();
                        player.spells[i].bullet_speed = reader.ReadSingle();
                        player.spells[i].base_cooldown_modifier = reader.ReadSingle();
                        player.spells[i].base_damage_modifier = reader.ReadSingle();
                        player.spells[i].base_global_cooldown_modifier = reader.ReadSingle();
                        player.spells[i].duration = reader.ReadSingle();
                    }
                }

                for (int i = 0; i < 16; i++)
                {
                    int rune_type = reader.ReadInt32();

                    // Slots holding the marker 100 leave player.runes[i] as it was.
                    if (rune_type != 100)
                    {
                        Rune r = new Rune(-1);
                        r.SetType(rune_type);
                        bool has_mods = reader.ReadBoolean();
                        if (has_mods)
                        {
                            // A name mod, holding only its name, is rebuilt for each name that
                            // ReadString returns as something other than "". All stats go into one
                            // further mod, so a loaded rune has at most three mods, whatever it
                            // had when saved.
                            RuneMod m;
                            string prefix = uber_Misc.ReadString(reader, 20);
                            if (prefix != "")
                            {
                                m = new RuneMod();
                                m.name = prefix;
                                m.prefix = true;
                                r.mods.Add(m);
                            }
                            string suffix = uber_Misc.ReadString(reader, 20);
                            if (suffix != "")
                            {
                                m = new RuneMod();
                                m.name = suffix;
                                m.prefix = false;
                                r.mods.Add(m);
                            }
                            // These are SaveGame's six summed multipliers in the same order, and
                            // its duration value goes into bullet_duration.
                            m = new RuneMod();
                            m.stats.bullet_size = reader.ReadSingle();
                            m.stats.bullet_speed = reader.ReadSingle();
                            m.stats.cooldown = reader.ReadSingle();
                            m.stats.damage_output = reader.ReadSingle();
                            m.stats.global_cooldown = reader.ReadSingle();
                            m.stats.bullet_duration = reader.ReadSingle();
                            r.mods.Add(m);
                        }
                        player.runes[i] = r;
                    }
                }

                PlayerStats.LoadInProgressStats(ref player.statistics);
            }
            catch (Exception e)
            {
                Globals.ERROR("Error loading Game File Game:");
                Globals.ERROR(e.Message);
                Globals.ERROR(e.Source);
                Globals.ERROR(e.StackTrace);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Resets the in-memory config to a fresh profile. It restores the spell bullet defaults,
        /// unlocks three difficulties, sets first_time, clears ninjabot_unlocked and
        /// robot_unlocked, and restores the achievement, challenge and boss unlockable libraries.
        /// Nothing is written to disk here; SaveFile does that.
        /// </summary>
        public static void NewGameFile()
        {
            SpellBulletLibrary.SpellBulletLibraryDefaults();


            Globals.difficulties_unlocked = 3;
            Globals.first_time = true;
            Globals.ninjabot_unlocked = false;
            Globals.robot_unlocked = false;
            AchievementLibrary.AchievementLibraryDefaults();
            ChallengeLibrary.ChallengeLibraryDefaults();
            BossUnlockableLibrary.BossUnlockableLibraryDefaults();
        }


        /// <summary>
        /// Rewinds to offset 0 and rereads the version, and does so again after each pass of the
        /// loop.
        /// </summary>
        private static void ConvertFileToLatest(BinaryReader br)
        {
            // we need to start at the beginning
            br.BaseStream.Seek(0, SeekOrigin.Begin);

            int version = br.ReadInt32();

            while (version < 0)
            {
                if (version == 0)
                {
                    ConvertFileVersion_0_to_1(br);
                }

                br.BaseStream.Seek(0, SeekOrigin.Begin);
                version = br.ReadInt32();
            }
        }

        private static void ConvertFileVersion_0_to_1(BinaryReader br)
        {

        }
    }
}
