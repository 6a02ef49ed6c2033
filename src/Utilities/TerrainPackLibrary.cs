/*
 * Holds a static catalog of terrain content: hazards, destructibles and room auras.
 * InitTerrainPackLibrary must run first, since it creates and fills the lists that every picker
 * indexes. Hazards and destructibles are filtered by inclusive level range, by a difficulty cost
 * no greater than the caller's remaining budget, and by tileset flag. Destructibles are then
 * picked by weight and hazards uniformly, with the first entry of each list as a logged fallback.
 * Room auras are drawn repeatedly until one's exclusion list clashes with none of the ids already
 * used. SpawnSpecificHazard turns a chosen hazard id into a live placer object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Utilities
{
    public static class TerrainPackLibrary
    {
        /// <summary>
        /// These lists stay null until InitTerrainPackLibrary runs; it assigns new lists instead of
        /// appending, so a second call rebuilds the catalog.
        /// </summary>
        public static List<HazardPack> hazards;
        public static List<DestructiblePack> destructibles;
        public static List<RoomAuraPack> room_auras;

        public static void InitTerrainPackLibrary()
        {
            // Create the library!
            hazards = new List<HazardPack>();
            destructibles = new List<DestructiblePack>();
            room_auras = new List<RoomAuraPack>();
            
            /// HAZARDS

            HazardPack h;
            // Order matters: index 0 of each list is the fallback the pickers return when nothing
            // qualifies, so the small firepit and CaveRock16 must stay first.
            h = new HazardPack();
            h.hazard = Enums.MasterBuffPlacerList.HazardFirepitSmallPlacer;
            h.difficulty = 1;
            // level_range is read as an inclusive (minimum, maximum) pair: X is the lowest level
            // and Y the highest.
            h.level_range = new Point(1, 10);
            h.available_tilesets = Enums.Tilesets.All;
            hazards.Add(h);

            // The large firepit needs level 5 to 20 and at least 4 difficulty remaining, so at
            // level 3 only the small firepit qualifies.
            h = new HazardPack();
            h.hazard = Enums.MasterBuffPlacerList.HazardFirepitLargePlacer;
            h.difficulty = 4;
            h.level_range = new Point(5, 20);
            h.available_tilesets = Enums.Tilesets.All;
            hazards.Add(h);

            h = new HazardPack();
            h.hazard = Enums.MasterBuffPlacerList.HazardIcepatchLargePlacer;
            h.difficulty = 4;
            h.level_range = new Point(5, 20);
            h.available_tilesets = Enums.Tilesets.All;
            hazards.Add(h);

            /// DESTRUCTIBLES
            DestructiblePack d;

            d = new DestructiblePack();
            d.destructible = Enums.MasterDestructibleList.CaveRock16;
            d.difficulty = 1;
            // weight is copied into the chances array handed to RandomWeightedIndex in
            // GetRandomDestructible; CaveRock32's 7 against CaveRock16's 1 makes it the heavier
            // choice when both qualify.
            d.weight = 1;
            d.level_range = new Point(1, 20);
            d.available_tilesets = Enums.Tilesets.All;
            destructibles.Add(d);

            d = new DestructiblePack();
            d.destructible = Enums.MasterDestructibleList.CaveRock32;
            d.difficulty = 1;
            d.weight = 7;
            d.level_range = new Point(1, 20);
            d.available_tilesets = Enums.Tilesets.All;
            destructibles.Add(d);

            d = new DestructiblePack();
            d.destructible = Enums.MasterDestructibleList.Wood;
            d.difficulty = 1;
            d.weight = 1;
            d.level_range = new Point(1, 20);
            // Wood and Plant pass the tileset filter only when available_tilesets.HasFlag(tileset)
            // holds for Tilesets.None.
            d.available_tilesets = Enums.Tilesets.None;
            destructibles.Add(d);

            d = new DestructiblePack();
            d.destructible = Enums.MasterDestructibleList.Plant;
            d.difficulty = 1;
            d.weight = 1;
            d.level_range = new Point(1, 20);
            d.available_tilesets = Enums.Tilesets.None;
            destructibles.Add(d);

            
            /// ROOM AURAS
            RoomAuraPack r;

            // Room auras carry no level, difficulty or tileset; GetRandomRoomAura reads only
            // room_aura and cannot_be_placed_with. Add is called on cannot_be_placed_with without
            // creating it, so RoomAuraPack must supply that list.
            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomWaterRuneBuff; 
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomFireRuneBuff;
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomAirRuneBuff;
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomEarthRuneBuff;
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomShockRuneBuff;
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomMindRuneBuff;
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomSpeedRuneBuff;
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomDarkRuneBuff;
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomLightRuneBuff;
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomEntropyRuneBuff;
            room_auras.Add(r);

            // Exclusions are stored as int ids and declared on both sides of each pair, because
            // GetRandomRoomAura checks only the candidate's own list against ids already placed.
            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomMoveSlowBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomMoveFastBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomMoveFastBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomMoveSlowBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomCooldownDownBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomCooldownUpBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomCooldownUpBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomCooldownDownBuff);
            room_auras.Add(r);

            // Lower unit density excludes both higher unit density and higher bullet density;
            // RoomBulletDensityUpBuff lists RoomUnitDensityDownBuff in return.
            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomUnitDensityDownBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomUnitDensityUpBuff);
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletDensityUpBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomUnitDensityUpBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomUnitDensityDownBuff);
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletDensityDownBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomBulletDensityDownBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletDensityUpBuff);
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletDensityUpBuff);
            room_auras.Add(r);

            // Mirrors the unit-density pairing above: higher bullet density cannot join lower
            // bullet density or lower unit density.
            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomBulletDensityUpBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletDensityDownBuff);
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomUnitDensityDownBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomBulletDurationDownBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletDurationUpBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomBulletDurationUpBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletDurationDownBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomBulletSpeedDownBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletSpeedUpBuff);
            room_auras.Add(r);

            r = new RoomAuraPack();
            r.room_aura = Enums.MasterBuffList.RoomBulletSpeedUpBuff;
            r.cannot_be_placed_with.Add((int)Enums.MasterBuffList.RoomBulletSpeedDownBuff);
            room_auras.Add(r);
        }

        /// <summary>
        /// Collects every destructible that qualifies, then picks one by weight. Example: level 12
        /// with 1 difficulty left admits both cave rocks, since both span levels 1 to 20 and cost
        /// 1.
        /// </summary>
        public static DestructiblePack GetRandomDestructible(int difficulty_remaining, int level, Enums.Tilesets tileset)
        {
            List<DestructiblePack> possibilities = new List<DestructiblePack>();

            for (int i = 0; i < destructibles.Count; i++)
            {
                // Both level bounds are inclusive, and an entry costing exactly the remaining
                // difficulty still qualifies.
                if (destructibles[i].level_range.X <= level && destructibles[i].level_range.Y >= level && destructibles[i].difficulty <= difficulty_remaining
                    && destructibles[i].available_tilesets.HasFlag(tileset))
                {
                    possibilities.Add(destructibles[i]);
                }
            }

            // chances[i] lines up with possibilities[i], so the weighted index selects directly
            // from the filtered list.
            float[] chances = new float[possibilities.Count];
            for (int i = 0; i < chances.Length; i++)
            {
                chances[i] = possibilities[i].weight;
            }

            int random = UberLibrary.uber_Misc.RandomWeightedIndex(chances);
            
            // incase none found return a stone 16
            if (possibilities.Count == 0)
            {
                Globals.ERROR("Error, no possibilities found for level " + level + " and difficulty_remaining " + difficulty_remaining + ".");
                return destructibles[0];
            }
            return possibilities[random];
        }

        /// <summary>
        /// Uses the same filter as GetRandomDestructible but chooses uniformly, ignoring weight.
        /// Example: at level 7 with 4 difficulty left, all three hazards qualify; with 3 left, only
        /// the small firepit does.
        /// </summary>
        public static HazardPack GetRandomHazard(int difficulty_remaining, int level, Enums.Tilesets tileset)
        {
            List<HazardPack> possibilities = new List<HazardPack>();

            for (int i = 0; i < hazards.Count; i++)
            {
                if (hazards[i].level_range.X <= level && hazards[i].level_range.Y >= level && hazards[i].difficulty <= difficulty_remaining
                    && hazards[i].available_tilesets.HasFlag(tileset))
                {
                    possibilities.Add(hazards[i]);
                }
            }
            int random = Globals.RandomInt(possibilities.Count);
 
            // With no match, the error is logged and the small firepit is returned whatever its
            // level, cost or tileset.
            if (possibilities.Count == 0)
            {
                Globals.ERROR("Error, no possibilities found for level " + level + " and difficulty_remaining " + difficulty_remaining + ".");
                return hazards[0];
            }
            return possibilities[random];
        }

        /// <summary>
        /// A candidate is rejected when its cannot_be_placed_with contains any id in
        /// already_used_ids. The candidate's own id is not compared, so an aura already in that
        /// list can be picked again. Example: if RoomMoveSlowBuff is already used, drawing
        /// RoomMoveFastBuff finds slow in its list and draws again.
        /// </summary>
        public static RoomAuraPack GetRandomRoomAura(List<int> already_used_ids)
        {
            int random = 0;
            // keep looping until a decent match is found -_- possible infinite loop.
            bool used_id;
            do
            {
                random = Globals.RandomInt(room_auras.Count);
                used_id = false;
                // An empty already_used_ids skips this loop, so the first draw is accepted.
                for (int i = 0; i < already_used_ids.Count; i++)
                {
                    if (room_auras[random].cannot_be_placed_with.Contains(already_used_ids[i]))
                    {
                        used_id = true;
                        break;
                    }
                }
            } while (used_id);

            return room_auras[random];
        }

        /// <summary>
        /// Casts the raw id to the placer enum and forwards it, so both overloads share the same
        /// cases.
        /// </summary>
        public static Objects.BuffPlacer SpawnSpecificHazard(int placer_id, Vector2 position, ScreenSystem.PhysicsGameScreen source, int unique_id_override)
        {
            return SpawnSpecificHazard((Enums.MasterBuffPlacerList)placer_id, position, source, unique_id_override);
        }

        /// <summary>
        /// Only the three hazard placers are handled; any other placer value returns null, which
        /// callers must check before use.
        /// </summary>
        public static Objects.BuffPlacer SpawnSpecificHazard(Enums.MasterBuffPlacerList placer, Vector2 position, ScreenSystem.PhysicsGameScreen source, int unique_id_override)
        {
            switch (placer)
            {
                case Enums.MasterBuffPlacerList.HazardFirepitSmallPlacer: return new Objects.Hazard_Firepit_Small(source, position, unique_id_override, null);
                case Enums.MasterBuffPlacerList.HazardFirepitLargePlacer: return new Objects.Hazard_Firepit_Large(source, position, unique_id_override, null);
                case Enums.MasterBuffPlacerList.HazardIcepatchLargePlacer: return new Objects.Hazard_Icepatch_Large(source, position, unique_id_override, null);
            }
            return null;
        }
    }
}
