using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Runers.Utilities
{
    /// <summary>
    /// Contains all of the possible player stats to be compiled
    /// </summary>
    [Serializable()]
    public class PlayerStats
    {
        public enum SpellType
        {
            Bullet,
            Beam,
            Instant,
            Buff,
            Debuff
        }
        public enum State
        {
            Completed,
            IncompleteResumable,
            IncompleteFinal
        }

        public int total_games = 1;
        /// <summary>
        /// Set when the object is created, so a loaded object holds the time of the save that
        /// created it.
        /// </summary>
        public DateTime end_time = DateTime.Now;

        public List<int> id_spell_fired;
        public List<int> num_spell_fired;
        public int num_bullets_fired;
        public int num_beams_fired;
        public int num_instants_fired;
        public int num_buffs_fired;
        public int num_debuffs_fired;
        public float accuracy; // how accurate the player is, calculated based on how many of their spells hit an enemy over how many where fired
        public int num_accuracy_spell_fired; // how many spells have been fired that count for accuracy measurements
        public int num_accuracy_spell_hit; // how many spells that count for accuracy have hit at least one enemy
        public int num_enemy_hits; // how many times an enemy was hit by the player's spell
        public int num_destructible_hits; // how many times a destructible was hit by the player's spell
        public List<int> id_enemy_killed; // what kinds of enemies were killed
        public List<int> num_enemy_killed; // how many of each kind of enemy was killed
        public List<int> id_destructible_killed; // what types of destructibles were destroyed
        public List<int> num_destructible_killed; // how many of each kind of destructible were destroyed
        public int[] num_runes_picked; // how many of each type of rune were picked up
        public int num_healthpacks_picked; // how many healthpacks were picked up
        public int num_combiners_picked; // how many combiners were picked up
        public int num_floors_discovered; // how many floors were reached
        public int num_rooms_discovered; // how many rooms were entered
        public int num_runes_combined; // how many runes were combined to create spells
        public int num_spells_created; // how many spells were created
        public int num_runes_applied_to_spells; // how many runes were combined onto existing spells
        public float total_health_lost;  // how much health has/should been lost
        public float total_damage_dealt; // how much damage has/should be dealt
        public int num_flawless_rooms; // how many rooms were flawless
        public int num_flawless_rooms_peak; // the maximum of flawless rooms in a row
        public int num_rooms_survived; // how many rooms were successeded in being survived
        public List<int> id_hit_by_enemy; // list of the ids of the enemies that hit the player
        public List<int> num_times_hit_enemy; // the numbers of times the player has been hit by each enemy
        public List<int> id_hit_by_spell; // list of the ids of the spells that hit the player
        public List<int> num_times_hit_spell; // the numbers of times the player has been hit by each spell
        public float time_standing_still; // how long the player spent not moving
        public float time_moving; // how long the player spent moving
        public float distance_moved; // how long the played spent moving accounting for their speed
        public float time_active; // the total time in the game
        public int difficulty; // measure of the difficulty setting that the player has beat on this file
        /// <summary>
        /// Resets to 0 on any room survived with damage, while num_flawless_rooms_peak keeps the
        /// longest run seen.
        /// </summary>
        private int num_flawless_rooms_currently; // how many flawless rooms have been finished back to back
        /// <summary>
        /// IncompleteResumable marks a run saved mid-game; WriteToFile and LoadStatisticsFile keep
        /// such runs out of totals, records and history.
        /// </summary>
        public State state; // what is the state of the game that the stats are being reported from

        public PlayerStats()
        {
            id_spell_fired = new List<int>();
            num_spell_fired = new List<int>();
            id_enemy_killed = new List<int>();
            num_enemy_killed = new List<int>();
            id_destructible_killed = new List<int>();
            num_destructible_killed = new List<int>();
            id_hit_by_enemy = new List<int>();
            num_times_hit_enemy = new List<int>();
            id_hit_by_spell = new List<int>();
            num_times_hit_spell = new List<int>();
            // One counter per rune type; PickedUpRune and the rune loops assume indexes 0 to 9.
            num_runes_picked = new int[10];
        }
        /// <summary>
        /// Reads each field back under the key name GetObjectData stores it with, so renaming a key
        /// here needs the same change there.
        /// </summary>
        public PlayerStats(SerializationInfo info, StreamingContext ctxt)
        {
            this.id_spell_fired = (List<int>)info.GetValue("IdSpellFIred", typeof(List<int>));
            this.num_spell_fired = (List<int>)info.GetValue("NumSpellFired", typeof(List<int>));
            this.num_bullets_fired = (int)info.GetValue("NumBulletsFired", typeof(Int32));
            this.num_beams_fired = (int)info.GetValue("NumBeamsFired", typeof(Int32));
            this.num_instants_fired = (int)info.GetValue("NumInstantsFired", typeof(Int32));
            this.num_buffs_fired = (int)info.GetValue("NumBuffsFired", typeof(Int32));
            this.num_debuffs_fired = (int)info.GetValue("NumDebuffsFired", typeof(Int32));
            this.accuracy = (float)info.GetValue("Accuracy", typeof(float));
            this.num_accuracy_spell_fired = (int)info.GetValue("NumAccuracySpellFired", typeof(Int32));
            this.num_accuracy_spell_hit = (int)info.GetValue("NumAccuracySpellHit", typeof(Int32));
            this.num_enemy_hits = (int)info.GetValue("NumEnemyHits", typeof(Int32));
            this.num_destructible_hits = (int)info.GetValue("NumDestructibleHits", typeof(Int32));
            this.id_enemy_killed = (List<int>)info.GetValue("IdEnemyKilled", typeof(List<int>));
            this.num_enemy_killed = (List<int>)info.GetValue("NumEnemyKilled", typeof(List<int>));
            this.id_destructible_killed = (List<int>)info.GetValue("IdDestructibleKilled", typeof(List<int>));
            this.num_destructible_killed = (List<int>)info.GetValue("NumDestructibleKilled", typeof(List<int>));
            this.num_runes_picked = (int[])info.GetValue("NumRunesPicked", typeof(int[]));
            this.num_healthpacks_picked = (int)info.GetValue("NumHealthpacksPicked", typeof(Int32));
            this.num_floors_discovered = (int)info.GetValue("NumFloorsDiscovered", typeof(Int32));
            this.num_rooms_discovered = (int)info.GetValue("NumRoomsDiscovered", typeof(Int32));
            this.num_runes_combined = (int)info.GetValue("NumRunesCombined", typeof(Int32));
            this.num_spells_created = (int)info.GetValue("NumSpellsCreated", typeof(Int32));
            this.num_runes_applied_to_spells = (int)info.GetValue("NumRunesAppliedToSpells", typeof(Int32));
            this.total_health_lost = (float)info.GetValue("TotalHealthLost", typeof(float));
            this.total_damage_dealt = (float)info.GetValue("TotalDamageDealt", typeof(float));
            this.num_flawless_rooms = (int)info.GetValue("NumFlawlessRooms", typeof(Int32));
            this.num_flawless_rooms_peak= (int)info.GetValue("NumFlawlessRoomsPeak", typeof(Int32));
            this.num_rooms_survived = (int)info.GetValue("NumRoomsSurvived", typeof(Int32));
            this.id_hit_by_enemy = (List<int>)info.GetValue("IdHitByEnemy", typeof(List<int>));
            this.num_times_hit_enemy = (List<int>)info.GetValue("NumTimesHitEnemy", typeof(List<int>));
            this.id_hit_by_spell = (List<int>)info.GetValue("IdHitBySpell", typeof(List<int>));
            this.num_times_hit_spell = (List<int>)info.GetValue("NumTimesHitSpell", typeof(List<int>));
            this.time_standing_still = (float)info.GetValue("TimeStandingStill", typeof(float));
            this.time_moving = (float)info.GetValue("TimeMoving", typeof(float));
            this.distance_moved = (float)info.GetValue("DistanceMoved", typeof(float));
            this.time_active = (float)info.GetValue("TimeActive", typeof(float));
            this.total_games = (int)info.GetValue("TotalGames", typeof(int));
            this.state = (State)info.GetValue("State", typeof(State));
            this.num_flawless_rooms_currently = (Int32)info.GetValue("NumFlawlessRoomsCurrently", typeof(Int32));
        }

        /// <summary>
        /// Key names must match the ones read in the constructor above, including their exact
        /// spelling.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            info.AddValue("IdSpellFIred", this.id_spell_fired);
            info.AddValue("NumSpellFired", this.num_spell_fired);
            info.AddValue("NumBulletsFired", this.num_bullets_fired);
            info.AddValue("NumBeamsFired", this.num_beams_fired);
            info.AddValue("NumInstantsFired", this.num_instants_fired);
            info.AddValue("NumBuffsFired", this.num_buffs_fired);
            info.AddValue("NumDebuffsFired", this.num_debuffs_fired);
            info.AddValue("Accuracy", this.accuracy);
            info.AddValue("NumAccuracySpellFired", this.num_accuracy_spell_fired);
            info.AddValue("NumAccuracySpellHit", this.num_accuracy_spell_hit);
            info.AddValue("NumEnemyHits", this.num_enemy_hits);
            info.AddValue("NumDestructibleHits", this.num_destructible_hits);
            info.AddValue("IdEnemyKilled", this.id_enemy_killed);
            info.AddValue("NumEnemyKilled", this.num_enemy_killed);
            info.AddValue("IdDestructibleKilled", this.id_destructible_killed);
            info.AddValue("NumDestructibleKilled", this.num_destructible_killed);
            info.AddValue("NumRunesPicked", this.num_runes_picked);
            info.AddValue("NumHealthpacksPicked", this.num_healthpacks_picked);
            info.AddValue("NumFloorsDiscovered", this.num_floors_discovered);
            info.AddValue("NumRoomsDiscovered", this.num_rooms_discovered);
            info.AddValue("NumRunesCombined", this.num_runes_combined);
            info.AddValue("NumSpellsCreated", this.num_spells_created);
            info.AddValue("NumRunesAppliedToSpells", this.num_runes_applied_to_spells);
            info.AddValue("TotalHealthLost", this.total_health_lost);
            info.AddValue("TotalDamageDealt", this.total_damage_dealt);
            info.AddValue("NumFlawlessRooms", this.num_flawless_rooms);
            info.AddValue("NumFlawlessRoomsPeak", this.num_flawless_rooms_peak);
            info.AddValue("NumRoomsSurvived", this.num_rooms_survived);
            info.AddValue("IdHitByEnemy", this.id_hit_by_enemy);
            info.AddValue("IdHitBySpell", this.id_hit_by_spell);
            info.AddValue("NumTimesHitSpell", this.num_times_hit_spell);
            info.AddValue("TimeStandingStill", this.time_standing_still);
            info.AddValue("TimeMoving", this.time_moving);
            info.AddValue("DistanceMoved", this.distance_moved);
            info.AddValue("TimeActive", this.time_active);
            info.AddValue("TotalGames", this.total_games);
            info.AddValue("State", this.state);
            info.AddValue("NumFlawlessRoomsCurrently", this.num_flawless_rooms_currently);
        }

        /// <summary>
        /// Records one cast. With 3 hits out of 4 counted casts accuracy becomes 0.75; every cast
        /// counts for accuracy and is typed as a bullet because both helpers below return fixed
        /// values.
        /// </summary>
        public void SpellFired(int spell_obj_id)
        {
            if( SpellCountsForAccuracy(spell_obj_id) )
            {
                num_accuracy_spell_fired++;
                accuracy = (float)num_accuracy_spell_hit / (float)num_accuracy_spell_fired;
            }
            // An id seen for the first time gets a new entry with count 1 at the same index in
            // both lists.
            int idx = id_spell_fired.FindIndex(delegate(int i)
            {
                return i == spell_obj_id;
            });
            if (idx < 0)
            {
                id_spell_fired.Add(spell_obj_id);
                num_spell_fired.Add(1);
            }
            else
            {
                num_spell_fired[idx] = num_spell_fired[idx] + 1;
            }
            SpellType sptype = GetSpellType(spell_obj_id);
            if( sptype == SpellType.Bullet)
            {
                num_bullets_fired++;
            }
            if( sptype == SpellType.Beam)
            {
                num_beams_fired++;
            }
            if( sptype == SpellType.Instant)
            {
                num_instants_fired++;
            }
            if( sptype == SpellType.Buff)
            {
                num_buffs_fired++;
            }
            if( sptype == SpellType.Debuff)
            {
                num_debuffs_fired++;
            }
            // The handler may not exist yet, so the notice is sent only when it is set.
            if (Globals.conditional_handler != null)
            {
                Globals.conditional_handler.SpellsFired(spell_obj_id);
            }
        }
        /// <summary>
        /// cast_hit_before tells whether the hitting cast has already hit something, so a cast
        /// counts once toward accuracy however many targets it hits.
        /// </summary>
        public void EnemyHit(int enemy_obj_id, float damage, int hit_by_obj_id, bool cast_hit_before)
        {
            num_enemy_hits++;
            if( !cast_hit_before && SpellCountsForAccuracy(hit_by_obj_id) )
            {
                num_accuracy_spell_hit++;
                accuracy = (float)num_accuracy_spell_hit / (float)num_accuracy_spell_fired;
            }
            // Negative damage is ignored so it cannot lower the damage total.
            if (damage >= 0)
            {
                total_damage_dealt += damage;
            }
        }
        public void DestructibleHit(int enemy_obj_id, float damage, int hit_by_obj_id, bool cast_hit_before)
        {
            num_destructible_hits++;
            if (!cast_hit_before && SpellCountsForAccuracy(hit_by_obj_id))
            {
                num_accuracy_spell_hit++;
                accuracy = (float)num_accuracy_spell_hit / (float)num_accuracy_spell_fired;
            }
            if (damage >= 0)
            {
                total_damage_dealt += damage;
            }
        }
        /// <summary>
        /// Kill counts use the same paired lists as spells: a new id is appended with 1, a known
        /// one has its count raised.
        /// </summary>
        public void EnemyKill(int enemy_obj_id)
        {
            int idx = id_enemy_killed.FindIndex(delegate(int i)
            {
                return i == enemy_obj_id;
            });
            if (idx < 0)
            {
                id_enemy_killed.Add(enemy_obj_id);
                num_enemy_killed.Add(1);
            }
            else
            {
                num_enemy_killed[idx] = num_enemy_killed[idx] + 1;
            }
            if (Globals.conditional_handler != null)
            {
                Globals.conditional_handler.EnemyKilled(enemy_obj_id);
            }
        }
        public void DestructibleKill(int dest_obj_id)
        {
            int idx = id_destructible_killed.FindIndex(delegate(int i)
            {
                return i == dest_obj_id;
            });
            if (idx < 0)
            {
                id_destructible_killed.Add(dest_obj_id);
                num_destructible_killed.Add(1);
            }
            else
            {
                num_destructible_killed[idx] = num_destructible_killed[idx] + 1;
            }
        }
        /// <summary>
        /// An id of -1 or below means the hit had no source of that kind, so only the matching list
        /// is updated. Damage of zero or less leaves health lost unchanged.
        /// </summary>
        public void PlayerHit(int enemy_obj_id, int spell_obj_id, float damage, Objects.Player p)
        {
            int idx;
            if (enemy_obj_id > -1)
            {
                idx = id_hit_by_enemy.FindIndex(delegate(int i)
                {
                    return i == enemy_obj_id;
                });
                if (idx < 0)
                {
                    id_hit_by_enemy.Add(enemy_obj_id);
                    num_times_hit_enemy.Add(1);
                }
                else
                {
                    num_times_hit_enemy[idx] = num_times_hit_enemy[idx] + 1;
                }
            }
            if (spell_obj_id > -1)
            {
                idx = id_hit_by_spell.FindIndex(delegate(int i)
                {
                    return i == spell_obj_id;
                });
                if (idx < 0)
                {
                    id_hit_by_spell.Add(spell_obj_id);
                    num_times_hit_spell.Add(1);
                }
                else
                {
                    num_times_hit_spell[idx] = num_times_hit_spell[idx] + 1;
                }
            }
            if (damage > 0)
            {
                total_health_lost += damage;
            }
        }
        /// <summary>
        /// Movement is counted only when locked is true; active time is added on every step with a
        /// body. Distance is speed times step length, so 4 units per second over a 0.016 second
        /// step adds 0.064.
        /// </summary>
        public void TimeStep(Runers.Objects.Player p, TimeSpan step_time, bool locked)
        {
            if (p.body != null)
            {
                if (locked)
                {
                    distance_moved += p.body.LinearVelocity.Length() * (float)(step_time.TotalSeconds);
                    // Speeds under 0.5 count as standing still so small drift is not recorded as
                    // moving.
                    if (p.body.LinearVelocity.Length() < 0.5)
                    {
                        time_standing_still += (float)(step_time.TotalSeconds);
                    }
                    else
                    {
                        time_moving += (float)(step_time.TotalSeconds);
                    }
                }
                time_active += (float)(step_time.TotalSeconds);
            }
        }
        /// <summary>
        /// One spell made from num_runes runes adds 1 to spells created and num_runes to runes
        /// combined.
        /// </summary>
        public void CombinedSpell(int num_runes)
        {
            num_spells_created++;
            num_runes_combined += num_runes;
        }
        public void UpgradedSpell()
        {
            num_runes_applied_to_spells++;
        }
        public void PickedUpHealthpack()
        {
            num_healthpacks_picked++;
        }
        public void PickedUpCombiner()
        {
            num_combiners_picked++;
        }
        /// <summary>
        /// rune_type must be 0 to 9; anything else throws IndexOutOfRangeException.
        /// </summary>
        public void PickedUpRune(int rune_type)
        {
            num_runes_picked[rune_type]++;
        }
        public void RoomDiscovered()
        {
            num_rooms_discovered++;
        }
        public void FloorDiscovered()
        {
            num_floors_discovered++;
        }
        /// <summary>
        /// Streak example: flawless, flawless, damaged, flawless leaves the current streak at 1 and
        /// the peak at 2.
        /// </summary>
        public void RoomSurvived(bool flawless)
        {
            if(flawless)
            {
                num_flawless_rooms++;
                num_flawless_rooms_currently++;
                if (num_flawless_rooms_currently > num_flawless_rooms_peak) num_flawless_rooms_peak = num_flawless_rooms_currently;
            }
            else
            {
                num_flawless_rooms_currently = 0;
            }
            num_rooms_survived++;
        }

        private bool SpellCountsForAccuracy(int spell_obj_id)
        {
            return true;
        }
        private SpellType GetSpellType(int spell_obj_id)
        {
            return SpellType.Bullet;
        }
        /// <summary>
        /// Sums the count list; the ids play no part. The totals below work the same way and are
        /// what ApplyRecordsAllTime compares.
        /// </summary>
        public int GetTotalSpellsFired()
        {
            int tot = 0;
            for (int i = 0; i < num_spell_fired.Count; i++)
            {
                tot += num_spell_fired[i];
            }
            return tot;
        }
        public int GetTotalDestructiblesKilled()
        {
            int tot = 0;
            for (int i = 0; i < num_destructible_killed.Count; i++)
            {
                tot += num_destructible_killed[i];
            }
            return tot;
        }
        public int GetTotalEnemiesKilled()
        {
            int tot = 0;
            for (int i = 0; i < num_enemy_killed.Count; i++)
            {
                tot += num_enemy_killed[i];
            }
            return tot;
        }
        public int GetTotalTimesHitEnemy()
        {
            int tot = 0;
            for (int i = 0; i < num_times_hit_enemy.Count; i++)
            {
                tot += num_times_hit_enemy[i];
            }
            return tot;
        }
        public int GetTotalTimesHitBySpell()
        {
            int tot = 0;
            for (int i = 0; i < num_times_hit_spell.Count; i++)
            {
                tot += num_times_hit_spell[i];
            }
            return tot;
        }
        public int GetTotalRunesGrabbed()
        {
            int tot=0;
            // Fixed at 10 to match the size of num_runes_picked.
            for (int i = 0; i < 10;i++)
            {
                tot += num_runes_picked[i];
            }
            return tot;
        }


        public void WriteToFile()
        {
            FileStream file;
            BinaryFormatter bf = new BinaryFormatter();
            // The statistics file is named after the current save file and lives in the data
            // directory, created above if absent.
            string file_name = Globals.game_filename + ".px";
            //check for existence of data directory and make it if not there
            Directory.CreateDirectory("data");
            long size = 0;

            PlayerStats alltime = null;
            PlayerStats records = null;
            List<PlayerStats> list = null;
            MemoryStream reader = null;
            BinaryWriter binary_writer = null;

            // With an existing file the saved totals, records and history are merged with this
            // game; without one every block is written from this game alone.
            if (File.Exists("data/"+file_name))
            {
                size = 0;
                alltime = new PlayerStats();
                records = new PlayerStats();
                list = new List<PlayerStats>();
                reader = new MemoryStream();
                // After this call alltime and records are null when the saved file came from a
                // resumable run.
                LoadStatisticsFile(ref alltime, ref records, ref list);
                // add in only if not using a resumed game
                if ( state != State.IncompleteResumable)
                {
                    // check if there are new records and update accordingly
                    if (records != null)
                        ApplyRecordsAllTime(ref records, this);
                    // add the current game onto the cumulative statistics
                    if (alltime != null)
                        AddToAllTime(ref alltime, this);
                }
                // create new file to write all data to
                file = File.Create("data/"+file_name);
                // File.Create truncates any existing file, so the whole file is rewritten from
                // what was loaded into memory above.
                file.Seek(0, SeekOrigin.Begin);
                binary_writer = new BinaryWriter(file);
                // write the all time statistics to serializable
                if (alltime == null || (alltime.state == State.IncompleteResumable && state != State.IncompleteResumable ))
                {
                    // Each block is serialized into the memory stream first so its byte length is
                    // known before the length prefix is written.
                    bf.Serialize(reader, this);
                }
                else
                {
                    bf.Serialize(reader, alltime);
                }
                // determine number of bytes written in the serializable 
                size = reader.Length;
                // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                binary_writer.Write(size);
                // reset to the beginning of the structure since we will need to go back to just read the serialization
                reader.Seek(0, SeekOrigin.Begin);
                // copy data over to binary file
                CopyStreamN(reader, binary_writer.BaseStream, size);
                // reset the serialization data
                reader.SetLength(0);
                // write the all time record statistics to serializable
                if (records == null || (records.state == State.IncompleteResumable && state != State.IncompleteResumable ))
                {
                    bf.Serialize(reader, this);
                }
                else
                {
                    bf.Serialize(reader, records);
                }
                // determine number of bytes written in the serializable 
                size = reader.Length;
                // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                binary_writer.Write(size);
                // reset to the beginning of the structure since we will need to go back to just read the serialization
                reader.Seek(0, SeekOrigin.Begin);
                // copy data over to binary file
                CopyStreamN(reader, binary_writer.BaseStream, size);
                // reset the serialization data
                reader.SetLength(0);
                // write the current game to the serialization
                bf.Serialize(reader, this);
                // determine number of bytes written in the serializable 
                size = reader.Length;
                // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                binary_writer.Write(size);
                // reset to the beginning of the structure since we will need to go back to just read the serialization
                reader.Seek(0,SeekOrigin.Begin);
                // copy data over to binary file
                CopyStreamN(reader, binary_writer.BaseStream, size);
                // reset the serialization data
                reader.SetLength(0);
                // write the past game history to the serialization
                for (int i = Math.Max(list.Count - 50,0); i < list.Count; i++)
                {
                    bf.Serialize(reader, list[i]);
                    // determine number of bytes written in the serializable 
                    size = reader.Length;
                    // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                    binary_writer.Write(size);
                    // reset to the beginning of the structure since we will need to go back to just read the serialization
                    reader.Seek(0, SeekOrigin.Begin);
                    // copy data over to binary file
                    CopyStreamN(reader, binary_writer.BaseStream, size);
                    // reset the serialization data
                    reader.SetLength(0);
                }
                // A resumable run is left out of history so that saving it again does not add a
                // second entry.
                if (state != State.IncompleteResumable)
                {
                    // append the current game to the game history
                    bf.Serialize(reader, this);
                    // determine number of bytes written in the serializable 
                    size = reader.Length;
                    // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                    binary_writer.Write(size);
                    // reset to the beginning of the structure since we will need to go back to just read the serialization
                    reader.Seek(0, SeekOrigin.Begin);
                    // copy data over to binary file
                    CopyStreamN(reader, binary_writer.BaseStream, size);
                    // reset the serialization data
                    reader.SetLength(0);
                }
                // Closing the writer also closes the file stream beneath it.
                binary_writer.Close();
            }
            else
            {
                // what to do if the file needs to be created
                UnicodeEncoding uniEncode = new UnicodeEncoding();
                size = 0;
                file = File.Create("data/" + file_name);
                BinaryWriter binary_writer2 = new BinaryWriter(file);
                MemoryStream buffer = new MemoryStream();

                // write the all time statistics to serializable
                bf.Serialize(buffer, this);
                // determine number of bytes written in the serializable 
                size = buffer.Length;
                // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                binary_writer2.Write(size);
                // reset to the beginning of the structure since we will need to go back to just read the serialization
                buffer.Seek(0, SeekOrigin.Begin);
                // copy data over to binary file
                CopyStreamN(buffer, binary_writer2.BaseStream, size);
                // reset the serialization data
                buffer.SetLength(0);
                // write the highest record statistics to serializable
                bf.Serialize(buffer, this);
                // determine number of bytes written in the serializable 
                size = buffer.Length;
                // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                binary_writer2.Write(size);
                // reset to the beginning of the structure since we will need to go back to just read the serialization
                buffer.Seek(0, SeekOrigin.Begin);
                // copy data over to binary file
                CopyStreamN(buffer, binary_writer2.BaseStream, size);
                // reset the serialization data
                buffer.SetLength(0);
                // write the current game to the serialization
                bf.Serialize(buffer, this);
                // determine number of bytes written in the serializable 
                size = buffer.Length;
                // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                binary_writer2.Write(size);
                // reset to the beginning of the structure since we will need to go back to just read the serialization
                buffer.Seek(0, SeekOrigin.Begin);
                // copy data over to binary file
                CopyStreamN(buffer, binary_writer2.BaseStream, size);
                // reset the serialization data
                buffer.SetLength(0);
                // write the game history to the serialization
                bf.Serialize(buffer, this);
                // determine number of bytes written in the serializable 
                size = buffer.Length;
                // preface the serialization structure with the number of bytes so that it can be easily skipped over when searching
                binary_writer2.Write(size);
                // reset to the beginning of the structure since we will need to go back to just read the serialization
                buffer.Seek(0, SeekOrigin.Begin);
                // copy data over to binary file
                CopyStreamN(buffer, binary_writer2.BaseStream, size);
                // reset the serialization data
                buffer.SetLength(0);
                binary_writer2.Close();
            }
        }

        public static void LoadInProgressStats( ref PlayerStats in_progress )
        {
            string file_name = Globals.game_filename + ".px";
            FileStream src;
            //check for existence
            try
            {
                src = File.Open("data/"+file_name, FileMode.Open);
            }
            catch (System.Exception)
            {
                // When the file cannot be opened, in_progress is left as the caller passed it.
                return;
            }
            BinaryReader binary_reader = new BinaryReader(src);
            MemoryStream reader = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new StatsBinder();
            long size = 0;

            // The file opens with the length of the all-time block; seeking forward by it lands on
            // the length prefix of the records block.
            size = binary_reader.ReadInt64();
            // Each block in the file is an Int64 byte count followed by that many bytes of one
            // serialized PlayerStats, in this order: all-time totals, records, current game, then
            // history. Skipping the first two blocks leaves the reader at the current-game length.
            binary_reader.BaseStream.Seek(size, SeekOrigin.Current);
            size = binary_reader.ReadInt64();
            binary_reader.BaseStream.Seek(size, SeekOrigin.Current);
            // The third block is the current game, which is the one written for a run that can be
            // resumed.
            size = binary_reader.ReadInt64();
            CopyStreamN(binary_reader.BaseStream, reader, size);
            reader.Seek(0, SeekOrigin.Begin);
            in_progress = (PlayerStats)bf.Deserialize(reader);
            // The loaded copy is marked Completed, so a later save treats the resumed run as a
            // normal game unless the caller sets the state again.
            in_progress.state = State.Completed;
            reader.SetLength(0);
            binary_reader.Close();
        }

        public static void LoadStatisticsFile(ref PlayerStats alltime, ref PlayerStats records, ref List<PlayerStats> history )
        {
            string file_name = Globals.game_filename + ".px";
            FileStream src;
            //check for existence
            try
            {
                src = File.Open("data/"+file_name, FileMode.Open);
            }
            catch (System.Exception)
            {
                // if the file does not exist, clear the history
                history.Clear();
                return;
            }
            BinaryReader binary_reader = new BinaryReader(src);
            MemoryStream reader = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            // Deserialization goes through StatsBinder, so a block naming any type outside the
            // statistics types throws a SerializationException out of this method.
            bf.Binder = new StatsBinder();
            long size = 0;

            // History is cleared before reading so entries from an earlier call never stay mixed
            // with the ones in this file.
            history.Clear();
            // attempt to read all time from file
            size = binary_reader.ReadInt64();
            CopyStreamN(binary_reader.BaseStream, reader, size);
            reader.Seek(0, SeekOrigin.Begin);
            alltime = (PlayerStats)bf.Deserialize(reader);
            reader.SetLength(0);
            // check if we're mid-game with stats, in whcih case, we're done
            if (alltime.state == State.IncompleteResumable)
            {
                binary_reader.Close();
                history.Clear();
                alltime = null;
                records = null;
                return;
            }
            size = binary_reader.ReadInt64();
            CopyStreamN(binary_reader.BaseStream, reader, size);
            reader.Seek(0, SeekOrigin.Begin);
            records = (PlayerStats)bf.Deserialize(reader);
            reader.SetLength(0);
            // skip current game and stats
            size = binary_reader.ReadInt64();
            binary_reader.BaseStream.Seek(size, SeekOrigin.Current);
            // read history of finished games and their stats
            reader.SetLength(0);
            // History blocks run to the end of the file with no stored count, so the loop stops
            // when the position reaches the stream length.
            while (binary_reader.BaseStream.Position<binary_reader.BaseStream.Length)
            {
                size = binary_reader.ReadInt64();
                CopyStreamN(binary_reader.BaseStream, reader, size);
                reader.Seek(0, SeekOrigin.Begin);
                PlayerStats current = (PlayerStats)bf.Deserialize(reader);
                reader.SetLength(0);
                history.Add(current);
            }
            src.Close();
        }

        public static void CopyStreamN(Stream input, Stream output,
                       long size)
        {
            // The buffer is sized to the block, so one Read can return the whole block. When size
            // is 0 the loop never runs and nothing is read.
            byte[] buffer = new byte[size];
            int bufferSize = (int)size;
            int bytesWritten = 0;
            // bufferSize first holds the wanted count, then each Read's byte count. Read returning
            // 0 at end of stream ends the loop.
            while (bytesWritten < bufferSize && (bufferSize = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bufferSize);
                bytesWritten += bufferSize;
            }
        }

        /// <summary>
        /// Adds one game into the running totals. Ids and counts are matched by position in each
        /// pair of lists, so ids absent from the totals are appended with their count and known ids
        /// have the count added.
        /// </summary>
        private void AddToAllTime(ref PlayerStats alltime, PlayerStats current_stats)
        {
            int idx;
            // update combined spell information
            for (int i = 0; i < current_stats.id_spell_fired.Count; i++)
            {
                idx = alltime.id_spell_fired.FindIndex(delegate(int i_1)
                {
                    return i_1 == current_stats.id_spell_fired[i];
                });
                if (idx < 0)
                {
                    alltime.id_spell_fired.Add(current_stats.id_spell_fired[i]);
                    alltime.num_spell_fired.Add(current_stats.num_spell_fired[i]);
                }
                else
                {
                    alltime.num_spell_fired[idx] += current_stats.num_spell_fired[i];
                }
            }
            // update all spell summative information
            alltime.num_bullets_fired += current_stats.num_bullets_fired;
            alltime.num_beams_fired += current_stats.num_beams_fired;
            alltime.num_instants_fired += current_stats.num_instants_fired;
            alltime.num_buffs_fired += current_stats.num_buffs_fired;
            alltime.num_debuffs_fired += current_stats.num_debuffs_fired;
            // update accuracy information
            alltime.num_accuracy_spell_fired += current_stats.num_accuracy_spell_fired;
            alltime.num_accuracy_spell_hit += current_stats.num_accuracy_spell_hit;
            // Accuracy is recomputed from the summed counts instead of averaging each game's
            // ratio. For example 30 of 40 and 10 of 60 give 40 of 100, or 0.4. With nothing fired
            // it stays 0 instead of dividing by zero.
            if( alltime.num_accuracy_spell_fired>0)
            {
                alltime.accuracy = (float)(alltime.num_accuracy_spell_hit) / (float)(alltime.num_accuracy_spell_fired);
            }
            else
            {
                alltime.accuracy = 0f;
            }
            // update hit information
            alltime.num_enemy_hits += current_stats.num_enemy_hits;
            alltime.num_destructible_hits += current_stats.num_destructible_hits;
            // update combined stats for enemies killed
            for (int i = 0; i < current_stats.id_enemy_killed.Count; i++)
            {
                idx = alltime.id_enemy_killed.FindIndex(delegate(int i_1)
                {
                    return i_1 == current_stats.id_enemy_killed[i];
                });
                if (idx < 0)
                {
                    alltime.id_enemy_killed.Add(current_stats.id_enemy_killed[i]);
                    alltime.num_enemy_killed.Add(current_stats.num_enemy_killed[i]);
                }
                else
                {
                    alltime.num_enemy_killed[idx] += current_stats.num_enemy_killed[i];
                }
            }
            // update combined stats for destructibles killed
            for (int i = 0; i < current_stats.id_destructible_killed.Count; i++)
            {
                idx = alltime.id_destructible_killed.FindIndex(delegate(int i_1)
                {
                    return i_1 == current_stats.id_destructible_killed[i];
                });
                if (idx < 0)
                {
                    alltime.id_destructible_killed.Add(current_stats.id_destructible_killed[i]);
                    alltime.num_destructible_killed.Add(current_stats.num_destructible_killed[i]);
                }
                else
                {
                    alltime.num_destructible_killed[idx] += current_stats.num_destructible_killed[i];
                }
            }
            // update stats for runes taken
            for (int i = 0; i < 10; i++)
            {
                alltime.num_runes_picked[i] += current_stats.num_runes_picked[i];
            }
            // update stats for health packs taken
            alltime.num_healthpacks_picked += current_stats.num_healthpacks_picked;
            // update stats on areas reached
            alltime.num_floors_discovered += current_stats.num_floors_discovered;
            alltime.num_rooms_discovered += current_stats.num_rooms_discovered;
            // update stats on combine actions performed
            alltime.num_runes_combined += current_stats.num_runes_combined;
            alltime.num_spells_created += current_stats.num_spells_created;
            alltime.num_runes_applied_to_spells += current_stats.num_runes_applied_to_spells;
            // update damage stats
            alltime.total_health_lost += current_stats.total_health_lost;
            alltime.total_damage_dealt += current_stats.total_damage_dealt;
            // update flawless stats
            alltime.num_flawless_rooms += current_stats.num_flawless_rooms;
            alltime.num_flawless_rooms_peak = Math.Max(alltime.num_flawless_rooms_peak, current_stats.num_flawless_rooms_peak);
            alltime.num_rooms_survived += current_stats.num_rooms_survived;
            // update combined stats for getting damaged by an enemy
            for (int i = 0; i < current_stats.id_hit_by_enemy.Count; i++)
            {
                idx = alltime.id_hit_by_enemy.FindIndex(delegate(int i_1)
                {
                    return i_1 == current_stats.id_hit_by_enemy[i];
                });
                if (idx < 0)
                {
                    alltime.id_hit_by_enemy.Add(current_stats.id_hit_by_enemy[i]);
                    alltime.num_times_hit_enemy.Add(current_stats.num_times_hit_enemy[i]);
                }
                else
                {
                    alltime.num_times_hit_enemy[idx] += current_stats.num_times_hit_enemy[i];
                }
            }
            // update combined stats for getting damaged by a spell
            for (int i = 0; i < current_stats.id_hit_by_spell.Count; i++)
            {
                idx = alltime.id_hit_by_spell.FindIndex(delegate(int i_1)
                {
                    return i_1 == current_stats.id_hit_by_spell[i];
                });
                if (idx < 0)
                {
                    alltime.id_hit_by_spell.Add(current_stats.id_hit_by_spell[i]);
                    alltime.num_times_hit_spell.Add(current_stats.num_times_hit_spell[i]);
                }
                else
                {
                    alltime.num_times_hit_spell[idx] += current_stats.num_times_hit_spell[i];
                }
            }
            // update movement statistics
            alltime.time_standing_still += current_stats.time_standing_still;
            alltime.time_moving += current_stats.time_moving;
            alltime.distance_moved += current_stats.distance_moved;
            alltime.time_active += current_stats.time_active;
            // add to the count of the number of games
            alltime.total_games++;
            // update the max difficulty that has been achieved
            alltime.difficulty = Math.Max(alltime.difficulty, current_stats.difficulty);
        }

        /// <summary>
        /// Keeps the best value seen in any one game for each statistic. Plain counters are
        /// compared one by one, while each id list is replaced as a whole when this game's total
        /// beats the recorded total, so a recorded list always comes from a single game.
        /// </summary>
        private void ApplyRecordsAllTime(ref PlayerStats records, PlayerStats current_stats)
        {
            int idx;
            if (current_stats.GetTotalSpellsFired() > records.GetTotalSpellsFired())
            {
                // After clearing, the copy below only finds an existing index if the current game
                // lists an id twice; otherwise each id and count is copied across as is.
                records.id_spell_fired.Clear();
                records.num_spell_fired.Clear();
                for (int i = 0; i < current_stats.id_spell_fired.Count; i++)
                {
                    idx = records.id_spell_fired.FindIndex(delegate(int i_1)
                    {
                        return i_1 == current_stats.id_spell_fired[i];
                    });
                    if (idx < 0)
                    {
                        records.id_spell_fired.Add(current_stats.id_spell_fired[i]);
                        records.num_spell_fired.Add(current_stats.num_spell_fired[i]);
                    }
                    else
                    {
                        records.num_spell_fired[idx] += current_stats.num_spell_fired[i];
                    }
                }
            }
            if (records.num_bullets_fired < current_stats.num_bullets_fired)
            {
                records.num_bullets_fired = current_stats.num_bullets_fired;
            }
            if (records.num_beams_fired < current_stats.num_beams_fired)
            {
                records.num_beams_fired = current_stats.num_beams_fired;
            }
            if (records.num_instants_fired < current_stats.num_instants_fired)
            {
                records.num_instants_fired = current_stats.num_instants_fired;
            }
            if (records.num_buffs_fired < current_stats.num_buffs_fired)
            {
                records.num_buffs_fired = current_stats.num_buffs_fired;
            }
            if (records.num_debuffs_fired < current_stats.num_debuffs_fired)
            {
                records.num_debuffs_fired = current_stats.num_debuffs_fired;
            }
            // The fired and hit counts are copied together with the ratio so the record keeps the
            // pair it came from. A game with nothing fired is skipped, which also avoids dividing
            // by zero.
            if( current_stats.num_accuracy_spell_fired>0 && (float)(current_stats.num_accuracy_spell_hit)/(float)(current_stats.num_accuracy_spell_fired) > records.accuracy)
            {
                records.num_accuracy_spell_fired = current_stats.num_accuracy_spell_fired;
                records.num_accuracy_spell_hit = current_stats.num_accuracy_spell_hit;
                records.accuracy = (float)(records.num_accuracy_spell_hit) / (float)(records.num_accuracy_spell_fired);
            }
            if (records.num_enemy_hits < current_stats.num_enemy_hits)
            {
                records.num_enemy_hits = current_stats.num_enemy_hits;
            }
            if (records.num_destructible_hits < current_stats.num_destructible_hits)
            {
                records.num_destructible_hits = current_stats.num_destructible_hits;
            }
            if (current_stats.GetTotalEnemiesKilled() > records.GetTotalEnemiesKilled())
            {
                records.id_enemy_killed.Clear();
                records.num_enemy_killed.Clear();
                for (int i = 0; i < current_stats.id_enemy_killed.Count; i++)
                {
                    idx = records.id_enemy_killed.FindIndex(delegate(int i_1)
                    {
                        return i_1 == current_stats.id_enemy_killed[i];
                    });
                    if (idx < 0)
                    {
                        records.id_enemy_killed.Add(current_stats.id_enemy_killed[i]);
                        records.num_enemy_killed.Add(current_stats.num_enemy_killed[i]);
                    }
                    else
                    {
                        records.num_enemy_killed[idx] += current_stats.num_enemy_killed[i];
                    }
                }
            }
            if (current_stats.GetTotalDestructiblesKilled() > records.GetTotalDestructiblesKilled())
            {
                records.id_destructible_killed.Clear();
                records.num_destructible_killed.Clear();
                for (int i = 0; i < current_stats.id_destructible_killed.Count; i++)
                {
                    idx = records.id_destructible_killed.FindIndex(delegate(int i_1)
                    {
                        return i_1 == current_stats.id_destructible_killed[i];
                    });
                    if (idx < 0)
                    {
                        records.id_destructible_killed.Add(current_stats.id_destructible_killed[i]);
                        records.num_destructible_killed.Add(current_stats.num_destructible_killed[i]);
                    }
                    else
                    {
                        records.num_destructible_killed[idx] += current_stats.num_destructible_killed[i];
                    }
                }
            }
            for (int i = 0; i < 10; i++)
            {
                if (records.num_runes_picked[i] < current_stats.num_runes_picked[i])
                {
                    records.num_runes_picked[i] = current_stats.num_runes_picked[i];
                }
            }
            if (records.num_healthpacks_picked < current_stats.num_healthpacks_picked)
            {
                records.num_healthpacks_picked = current_stats.num_healthpacks_picked;
            }
            if (records.num_floors_discovered < current_stats.num_floors_discovered)
            {
                records.num_floors_discovered = current_stats.num_floors_discovered;
            }
            if (records.num_rooms_discovered < current_stats.num_rooms_discovered)
            {
                records.num_rooms_discovered = current_stats.num_rooms_discovered;
            }
            if (records.num_runes_combined < current_stats.num_runes_combined)
            {
                records.num_runes_combined = current_stats.num_runes_combined;
            }
            if (records.num_spells_created < current_stats.num_spells_created)
            {
                records.num_spells_created = current_stats.num_spells_created;
            }
            if (records.num_runes_applied_to_spells < current_stats.num_runes_applied_to_spells)
            {
                records.num_runes_applied_to_spells = current_stats.num_runes_applied_to_spells;
            }
            if (records.total_health_lost < current_stats.total_health_lost)
            {
                records.total_health_lost = current_stats.total_health_lost;
            }
            if (records.total_damage_dealt < current_stats.total_damage_dealt)
            {
                records.total_damage_dealt = current_stats.total_damage_dealt;
            }
            if (records.num_flawless_rooms < current_stats.num_flawless_rooms)
            {
                records.num_flawless_rooms = current_stats.num_flawless_rooms;
            }
            if (records.num_flawless_rooms_peak < current_stats.num_flawless_rooms_peak)
            {
                records.num_flawless_rooms_peak = current_stats.num_flawless_rooms_peak;
            }
            if (records.num_rooms_survived < current_stats.num_rooms_survived)
            {
                records.num_rooms_survived = current_stats.num_rooms_survived;
            }
            if (current_stats.GetTotalTimesHitEnemy() > records.GetTotalTimesHitEnemy())
            {
                records.id_hit_by_enemy.Clear();
                records.num_times_hit_enemy.Clear();
                for (int i = 0; i < current_stats.id_hit_by_enemy.Count; i++)
                {
                    idx = records.id_hit_by_enemy.FindIndex(delegate(int i_1)
                    {
                        return i_1 == current_stats.id_hit_by_enemy[i];
                    });
                    if (idx < 0)
                    {
                        records.id_hit_by_enemy.Add(current_stats.id_hit_by_enemy[i]);
                        records.num_times_hit_enemy.Add(current_stats.num_times_hit_enemy[i]);
                    }
                    else
                    {
                        records.num_times_hit_enemy[idx] += current_stats.num_times_hit_enemy[i];
                    }
                }
            }
            if (current_stats.GetTotalTimesHitBySpell() > records.GetTotalTimesHitBySpell())
            {
                records.id_hit_by_spell.Clear();
                records.num_times_hit_spell.Clear();
                for (int i = 0; i < current_stats.id_hit_by_spell.Count; i++)
                {
                    idx = records.id_hit_by_spell.FindIndex(delegate(int i_1)
                    {
                        return i_1 == current_stats.id_hit_by_spell[i];
                    });
                    if (idx < 0)
                    {
                        records.id_hit_by_spell.Add(current_stats.id_hit_by_spell[i]);
                        records.num_times_hit_spell.Add(current_stats.num_times_hit_spell[i]);
                    }
                    else
                    {
                        records.num_times_hit_spell[idx] += current_stats.num_times_hit_spell[i];
                    }
                }
            }
            if (records.time_standing_still < current_stats.time_standing_still)
            {
                records.time_standing_still = current_stats.time_standing_still;
            }
            if (records.time_moving < current_stats.time_moving)
            {
                records.time_moving = current_stats.time_moving;
            }
            if (records.distance_moved < current_stats.distance_moved)
            {
                records.distance_moved = current_stats.distance_moved;
            }
            if (records.time_active < current_stats.time_active)
            {
                records.time_active = current_stats.time_active;
            }
            records.difficulty = Math.Max(records.difficulty,current_stats.difficulty);
        }

        /// <summary>
        /// Restricts deserialization of the statistics file to the types it is made of
        /// </summary>
        private sealed class StatsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(PlayerStats).FullName) return typeof(PlayerStats);
                if (typeName == typeof(State).FullName) return typeof(State);
                if (typeName == typeof(int[]).FullName) return typeof(int[]);
                if (typeName == typeof(DateTime).FullName) return typeof(DateTime);
                // List<int> is matched by prefix because the full name of a generic list carries
                // the assembly-qualified name of its element type, which the prefix leaves out.
                if (typeName.StartsWith("System.Collections.Generic.List`1[[System.Int32,", StringComparison.Ordinal)) return typeof(List<int>);
                // Any other type name ends the load with an exception instead of creating that
                // type.
                throw new SerializationException("Unexpected type in statistics file: " + typeName);
            }
        }
    }
}
