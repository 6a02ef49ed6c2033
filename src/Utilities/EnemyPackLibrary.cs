/*
 * Holds the table of enemy packs used for random encounters, picks one of them by dungeon level
 * and target difficulty, and turns an enemy enum value into a live enemy object.
 * InitEnemyPackLibrary clears every entry of Globals.beastiary_list and then rebuilds the static
 * packs list from scratch. It has to run before GetRandomEnemyPack, which only reads that list.
 * GetRandomEnemyPack filters packs by an inclusive level range and a symmetric difficulty window
 * that widens by 2 after each empty pass, then draws one match through Globals.RandomInt.
 * SpawnSpecificEnemy never touches the packs: it maps each MasterEnemyList value it knows to one
 * constructor and logs an error and returns null for any other value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Objects;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Objects.Enemies;

namespace Runers.Utilities
{
	/// <summary>
	/// Static registry whose only state is the packs list, shared by every caller in the process.
	/// </summary>
	public static class EnemyPackLibrary
	{
		/// <summary>
		/// Stays null until InitEnemyPackLibrary runs, and GetRandomEnemyPack reads its Count, so
		/// calling that first throws NullReferenceException. Entries keep the order they were added
		/// in. Packs with identical data remain separate entries, and each one counts as its own
		/// candidate in the random draw.
		/// </summary>
		public static List<EnemyPack> packs;

		/// <summary>
		/// Each block below follows one pattern. It creates a new EnemyPack and sets a name, an
		/// inclusive level range (X is the lowest level, Y the highest), a difficulty and tileset
		/// flags. It then appends enemy types and their counts in matching pairs before adding the
		/// pack. Nothing reads the name when picking, so names serve only as labels.
		/// </summary>
		public static void InitEnemyPackLibrary()
		{
			// Clears every flag in the array, whatever its length; on a zero-length array the loop
			// body never runs.
			for (int j = 0; j < Globals.beastiary_list.Length; ++j)
				Globals.beastiary_list[j] = false;

			// A new list replaces any earlier one, so calling this method twice does not double
			// the entries.
			packs = new List<EnemyPack>();

			// One local is reused for every pack. Each block assigns a fresh EnemyPack first, and
			// the enemies and amounts lists must already exist after construction, since Add is
			// called on them straight away.
			EnemyPack current;
			// Spans levels 1 to 20, the widest range in the table, with difficulty 25. On the
			// first pass it matches desired difficulties 20 through 30.
			current = new EnemyPack();
			current.name = "Single Rat All Levels";
			current.level_range = new Point(1, 20);
			current.difficulty = 25;
			// Only Cave is set here, but GetRandomEnemyPack never reads available_tilesets, so it
			// can return this pack whatever the tileset is.
			current.available_tilesets = Enums.Tilesets.Cave;
			// The enemies and amounts lists are filled in step: the amounts entry added right
			// after an enemy type is that type's count, here one rat.
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(1);
			packs.Add(current);

			// Holds two enemy types, two NoviceLightMage and five rats, so seven enemies in all.
			// Its difficulty of 50 puts it among the hardest packs for levels 1 to 5.
			current = new EnemyPack();
			current.name = "NoviceLightx2 + Ratx5";
			current.level_range = new Point(1, 5);
			current.difficulty = 50;
			// Tileset values combine with a bitwise OR, so this pack carries both the Cave and
			// Fire flags at once.
			current.available_tilesets = Enums.Tilesets.Cave | Enums.Tilesets.Fire;
			current.enemies.Add(Enums.MasterEnemyList.NoviceLightMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(5);
			packs.Add(current);

			// Seven rats at difficulty 25 on levels 1 to 4. With the first-pass threshold of 5,
			// desired difficulties 20 to 30 reach it.
			current = new EnemyPack();
			current.name = "Ratx7";
			current.level_range = new Point(1, 4);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(7);
			packs.Add(current);

			// Has the same level range, difficulty, tilesets and enemies as the pack above. When
			// both qualify, a seven-rat group fills two slots in the match list and is twice as
			// likely as a pack listed once.
			current = new EnemyPack();
			current.name = "rat x7";
			current.level_range = new Point(1, 4);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(7);
			packs.Add(current);

			// Three rats at difficulty 13, Cave only, on levels 1 to 5. Desired difficulties 8 to
			// 18 match it on the first pass.
			current = new EnemyPack();
			current.name = "rats";
			current.level_range = new Point(1, 5);
			current.difficulty = 13;
			current.available_tilesets = Enums.Tilesets.Cave;
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			packs.Add(current);

			// Difficulty 1 is the lowest in the table. Because the window is symmetric, desired
			// values from -4 to 6 match it on the first pass. On levels 1 and 2, a desired
			// difficulty of 0 yields a first-pass window of -5 to 5 that this is the only pack to
			// meet.
			current = new EnemyPack();
			current.name = "1 rat diff 1";
			current.level_range = new Point(1, 5);
			current.difficulty = 1;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(1);
			packs.Add(current);

			// Starts five packs of the same shape: two novice mages of one element, levels 1 to 3,
			// difficulty 30. A desired difficulty of 25 to 35 on those levels puts all five in the
			// match list, each as likely as the others.
			current = new EnemyPack();
			current.name = "novice light x2";
			current.level_range = new Point(1, 3);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceLightMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Same level range and difficulty as the light-mage pair above, with mind mages
			// instead.
			current = new EnemyPack();
			current.name = "novice mind x2";
			current.level_range = new Point(1, 3);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceMindMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Third of the five two-mage packs at difficulty 30, using shock mages.
			current = new EnemyPack();
			current.name = "shock x2";
			current.level_range = new Point(1, 3);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceShockMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Fourth of the two-mage packs, with entropy mages.
			current = new EnemyPack();
			current.name = "entropyx2";
			current.level_range = new Point(1, 3);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceEntropyMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Last of the five two-mage packs at difficulty 30, with dark mages.
			current = new EnemyPack();
			current.name = "dark x2";
			current.level_range = new Point(1, 3);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceDarkMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Starts five packs that pair three novice mages of one element with three rats at
			// difficulty 45. That is six enemies each, for desired difficulties 40 to 50 on the
			// first pass.
			current = new EnemyPack();
			current.name = "light x3 rat x3";
			current.level_range = new Point(1, 3);
			current.difficulty = 45;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceLightMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			packs.Add(current);

			// Three mind mages and three rats, levels 1 to 3, difficulty 45.
			current = new EnemyPack();
			current.name = "mind x3 ratx3";
			current.level_range = new Point(1, 3);
			current.difficulty = 45;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceMindMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			packs.Add(current);

			// Adds three shock mages and three rats, with the shock entry first in the lists.
			current = new EnemyPack();
			current.name = "rat x3 shock x3";
			current.level_range = new Point(1, 3);
			current.difficulty = 45;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceShockMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			packs.Add(current);

			// Three entropy mages and three rats, also at difficulty 45.
			current = new EnemyPack();
			current.name = "entropy x3 rat x3";
			current.level_range = new Point(1, 3);
			current.difficulty = 45;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceEntropyMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			packs.Add(current);

			// The dark variant reaches level 4, while the four other packs of this shape stop at
			// level 3, so on level 4 it is the only one of them left.
			current = new EnemyPack();
			current.name = "dark x3 rat x3";
			current.level_range = new Point(1, 4);
			current.difficulty = 45;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceDarkMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			packs.Add(current);

			// Two air mages with two rats at difficulty 30, one step above the air-only pair that
			// follows at 25.
			current = new EnemyPack();
			current.name = "airx2 ratx2";
			current.level_range = new Point(1, 3);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceAirMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(2);
			packs.Add(current);

			// The air-only pair sits 5 below the mixed air pack above. A desired difficulty of 25
			// to 35 on levels 1 to 3 draws both on the first pass.
			current = new EnemyPack();
			current.name = "air x2";
			current.level_range = new Point(1, 3);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceAirMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Two earth mages with two rats at difficulty 30, levels 1 to 3.
			current = new EnemyPack();
			current.name = "rat x2 earth x2";
			current.level_range = new Point(1, 3);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceEarthMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Two earth mages alone at difficulty 20. Desired difficulties 15 to 25 reach it on
			// the first pass.
			current.name = "earts x2";
			current.level_range = new Point(1, 3);
			current.difficulty = 20;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceEarthMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Two fire mages with two rats at difficulty 30.
			current = new EnemyPack();
			current.name = "rat x2 fire x2";
			current.level_range = new Point(1, 3);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceFireMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(2);
			packs.Add(current);

			// Two fire mages alone at difficulty 25, on levels 1 to 4, one level past the mixed
			// fire pack above.
			current = new EnemyPack();
			current.name = "fire x2";
			current.level_range = new Point(1, 4);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceFireMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Two speed mages with two rats at difficulty 30, levels 1 to 4.
			current = new EnemyPack();
			current.name = "speed x2 rat x2";
			current.level_range = new Point(1, 4);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceSpeedMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(2);
			packs.Add(current);

			// Two speed mages alone, rated 30 like the mixed pack above, on levels 1 to 5.
			current = new EnemyPack();
			current.name = "speed x2";
			current.level_range = new Point(1, 5);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceSpeedMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Two water mages with two rats at difficulty 30, levels 1 to 5.
			current = new EnemyPack();
			current.name = "water x2 rat x2";
			current.level_range = new Point(1, 5);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceWaterMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(2);
			packs.Add(current);

			// Two water mages alone at difficulty 25, levels 1 to 5.
			current = new EnemyPack();
			current.name = "water x2";
			current.level_range = new Point(1, 5);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceWaterMage);
			current.amounts.Add(2);
			packs.Add(current);

			// harder packs
			current = new EnemyPack();
			// One each of five novice mage types, five enemies at difficulty 65. On levels 1 to 3,
			// this and the next pack are the only packs rated 60 to 70. A desired difficulty of 65
			// on level 2 therefore gives a first-pass window of 60 to 70 with exactly these two,
			// each picked half the time.
			current.name = "primary mages x1";
			current.level_range = new Point(1, 5);
			current.difficulty = 65;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceWaterMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceAirMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceEarthMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceFireMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceShockMage);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// The other five novice mage types, one each, with the same level range and difficulty
			// as the pack above.
			current.name = "secondary mages x1";
			current.level_range = new Point(1, 5);
			current.difficulty = 65;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceDarkMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceLightMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceMindMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceEntropyMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceSpeedMage);
			current.amounts.Add(1);
			packs.Add(current);

			// Two water and two fire mages, four enemies at difficulty 40, levels 1 to 5.
			current = new EnemyPack();
			current.name = "water x2 fire x2";
			current.level_range = new Point(1, 5);
			current.difficulty = 40;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceWaterMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.NoviceFireMage);
			current.amounts.Add(2);
			packs.Add(current);

			// Starts three packs of three mages of one element plus one of another, each at
			// difficulty 50 on levels 1 to 5. This one is three air mages and one speed mage.
			current = new EnemyPack();
			current.name = "air x3 speed x1";
			current.level_range = new Point(1, 5);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceAirMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.NoviceSpeedMage);
			current.amounts.Add(1);
			packs.Add(current);

			// Three dark mages with one light mage, difficulty 50.
			current = new EnemyPack();
			current.name = "dark x3 light x1";
			current.level_range = new Point(1, 5);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceDarkMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.NoviceLightMage);
			current.amounts.Add(1);
			packs.Add(current);

			// Three entropy mages with one shock mage, difficulty 50.
			current = new EnemyPack();
			current.name = "entropy x3 shock x1";
			current.level_range = new Point(1, 5);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceEntropyMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.NoviceShockMage);
			current.amounts.Add(1);
			packs.Add(current);

			// Three speed mages alone at difficulty 45, levels 1 to 3 only.
			current = new EnemyPack();
			current.name = "speed x3";
			current.level_range = new Point(1, 3);
			current.difficulty = 45;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceSpeedMage);
			current.amounts.Add(3);
			packs.Add(current);

			// A single speed mage at difficulty 15, matching desired difficulties 10 to 20 on the
			// first pass.
			current = new EnemyPack();
			current.name = "speed x1";
			current.level_range = new Point(1, 3);
			current.difficulty = 15;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceSpeedMage);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Has the same level range, difficulty and contents as the earlier speed pair. When
			// both qualify, two speed mages alone have two entries in the match list.
			current.name = "speed x2";
			current.level_range = new Point(1, 5);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceSpeedMage);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Has the same contents and difficulty as the earlier air-and-rat pack but reaches
			// level 5, so on levels 4 and 5 it is the only air-and-rat entry.
			current.name = "air x2 ratx2";
			current.level_range = new Point(1, 5);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceAirMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Two fire mages with seven rats, nine enemies at difficulty 35, levels 1 to 3.
			current.name = "fire x2 rat x7";
			current.level_range = new Point(1, 3);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceFireMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(7);
			packs.Add(current);

			// Starts a run of five packs, each with one novice mage and six rats at difficulty 22
			// on levels 1 to 5. Desired difficulties 17 to 27 match all five on the first pass.
			current = new EnemyPack();
			current.name = "earth x1 rat x6";
			current.level_range = new Point(1, 5);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceEarthMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(6);
			packs.Add(current);

			current = new EnemyPack();
			// One dark mage and six rats, difficulty 22.
			current.name = "rat x6 dark x1";
			current.level_range = new Point(1, 5);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceDarkMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(6);
			packs.Add(current);

			current = new EnemyPack();
			// One shock mage and six rats, difficulty 22.
			current.name = "rat x6 shock x1";
			current.level_range = new Point(1, 5);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceShockMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(6);
			packs.Add(current);

			current = new EnemyPack();
			current.name = "mind x6 ratx6";
			current.level_range = new Point(1, 5);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceMindMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(6);
			packs.Add(current);

			current = new EnemyPack();
			// One entropy mage and six rats, the last of the difficulty 22 run.
			current.name = "entropy x1 rat x6";
			current.level_range = new Point(1, 5);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceEntropyMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(6);
			packs.Add(current);

			current = new EnemyPack();
			// Three water mages with one air mage at difficulty 50. It is the fourth
			// three-plus-one pack at that rating on levels 1 to 5.
			current.name = "water x3 air x1";
			current.level_range = new Point(1, 5);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceWaterMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.NoviceAirMage);
			current.amounts.Add(1);
			packs.Add(current);


			// LEVEL 2 ONLY PACKS, TUTORIAL TECHNICALLY
			current = new EnemyPack();
			// Two water mages with two rats at difficulty 26. The level range set here, 1 to 5, is
			// what GetRandomEnemyPack checks.
			current.name = "water x2 ratx2";
			current.level_range = new Point(1, 5);
			current.difficulty = 26;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceWaterMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Shares its name with an earlier pack but rates 20 instead of 25 and reaches level 5.
			// Picking goes by level and difficulty only, so both stay separate candidates.
			current.name = "fire x2";
			current.level_range = new Point(1, 5);
			current.difficulty = 20;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.NoviceFireMage);
			current.amounts.Add(2);
			packs.Add(current);

			// phoenix secondary level packs
			current = new EnemyPack();
			// Two imps at difficulty 25. From here on most packs start at level 3, so
			// GetRandomEnemyPack never offers them on levels 1 and 2.
			current.name = "imp x2";
			current.level_range = new Point(3, 5);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Imp);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Two gas clouds at difficulty 25, levels 3 to 5.
			current.name = "gas cloud x2";
			current.level_range = new Point(3, 5);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.GasCloud);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Six bats at difficulty 22. The range ends at level 4, so on level 5 this pack drops
			// out.
			current.name = "bat x6";
			current.level_range = new Point(3, 4);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Bat);
			current.amounts.Add(6);
			packs.Add(current);

			current = new EnemyPack();
			// Two twin mages at difficulty 25, levels 3 to 4.
			current.name = "twin x2";
			current.level_range = new Point(3, 4);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.TwinMage);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Starts four single-group packs at difficulty 13 on levels 3 to 5. A desired
			// difficulty of 8 to 18 on those levels draws all four on the first pass, alongside
			// any other packs in that band.
			current.name = "imp x1";
			current.level_range = new Point(3, 5);
			current.difficulty = 13;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Imp);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// One gas cloud at difficulty 13.
			current.name = "gas x1";
			current.level_range = new Point(3, 5);
			current.difficulty = 13;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.GasCloud);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Three bats at difficulty 13, rated the same as a single imp or gas cloud.
			current.name = "3 simple bats";
			current.level_range = new Point(3, 5);
			current.difficulty = 13;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Bat);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// One twin mage at difficulty 13.
			current.name = "single twin mage";
			current.level_range = new Point(3, 5);
			current.difficulty = 13;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.TwinMage);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Starts four packs at difficulty 50 on levels 3 to 5, each four or more of one enemy
			// type. Desired difficulties 45 to 55 reach them on the first pass.
			current.name = "4 imps";
			current.level_range = new Point(3, 5);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Imp);
			current.amounts.Add(4);
			packs.Add(current);

			current = new EnemyPack();
			// Four gas clouds at difficulty 50.
			current.name = "4 gas clouds";
			current.level_range = new Point(3, 5);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.GasCloud);
			current.amounts.Add(4);
			packs.Add(current);

			current = new EnemyPack();
			// Twelve bats, the largest single amount in the table, at difficulty 50.
			current.name = "bat x12";
			current.level_range = new Point(3, 5);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Bat);
			current.amounts.Add(12);
			packs.Add(current);

			current = new EnemyPack();
			// Four twin mages at difficulty 50.
			current.name = "twinmage x4";
			current.level_range = new Point(3, 5);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.TwinMage);
			current.amounts.Add(4);
			packs.Add(current);

			current = new EnemyPack();
			// The three slime packs start at level 2 and scale 3, 6 and 9 slimes to difficulties
			// 15, 25 and 45.
			current.name = "slime x3";
			current.level_range = new Point(2, 5);
			current.difficulty = 15;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Slime);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// Six slimes at difficulty 25, levels 2 to 5.
			current.name = "slime x6";
			current.level_range = new Point(2, 5);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Slime);
			current.amounts.Add(6);
			packs.Add(current);

			current = new EnemyPack();
			// Nine slimes at difficulty 45, levels 2 to 5.
			current.name = "slime x9";
			current.level_range = new Point(2, 5);
			current.difficulty = 45;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Slime);
			current.amounts.Add(9);
			packs.Add(current);


			current = new EnemyPack();
			// Three enemy types in one pack, three crawlers, three rats and one bat, seven enemies
			// at difficulty 35 on levels 1 to 3.
			current.name = "Crawler Rat Bat";
			current.level_range = new Point(1, 3);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Crawler);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.Bat);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// One fire knight, three imps and one novice fire mage, five enemies at difficulty 30
			// on levels 2 to 4.
			current.name = "Fire Knight Slave Pack";
			current.level_range = new Point(2, 4);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.FireKnight);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Imp);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.NoviceFireMage);
			current.amounts.Add(1);
			packs.Add(current);

			//new packs
			current = new EnemyPack();
			// Two light elementals, one gas cloud and two dire rats at difficulty 35. Its levels 3
			// to 7 run past the level 5 cap of most packs above.
			current.name = "Light2 Gas1 Dire2";
			current.level_range = new Point(3, 7);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.LightElemental);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.GasCloud);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.DireRat);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			current.name = "MAir1 MEarth2 MWater1";
			// Master mages, levels 7 to 9, difficulty 65. Together with the next pack, MSpeed2
			// MMind2 and Stonides4 MEarth2, it makes four matches for a desired difficulty of 60
			// on level 8 (window 55 to 65), each drawn a quarter of the time.
			current.level_range = new Point(7, 9);
			current.difficulty = 65;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterAirMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.MasterEarthMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.MasterWaterMage);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			current.name = "MFire1 MShock2 MEntropy1";
			// Master fire, two master shock and master entropy, four enemies at difficulty 65,
			// levels 7 to 9.
			current.level_range = new Point(7, 9);
			current.difficulty = 65;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterFireMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.MasterShockMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.MasterEntropyMage);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Three dire rats and one hunter at difficulty 25, levels 5 to 8. The rats are listed
			// first, so their count is at index 0 of amounts.
			current.name = "Hunter DRat3";
			current.level_range = new Point(5, 8);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.DireRat);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.Hunter);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Two each of fire, shock and ice knights, six enemies at difficulty 55 on levels 3 to
			// 7.
			current.name = "FKnight2 SKnight2 IKnight2";
			current.level_range = new Point(3, 7);
			current.difficulty = 55;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.FireKnight);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.ShockKnight);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.IceKnight);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Two treants, two rock golems and one bat at difficulty 50, levels 4 to 6.
			current.name = "Treant2 RGolem2 Bat1";
			current.level_range = new Point(4, 6);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Treant);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.RockGolem);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Bat);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			current.name = "Burrower2 BurrowS1";
			current.level_range = new Point(3, 6);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Burrower);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.BurrowerScout);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// The three burrower-only packs hold 1, 2 and 3 burrowers at difficulties 5, 9 and 17,
			// all on levels 3 and 4.
			current.name = "Burrower 1";
			current.level_range = new Point(3, 4);
			current.difficulty = 5;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Burrower);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Two burrowers at difficulty 9.
			current.name = "Burrower 2";
			current.level_range = new Point(3, 4);
			current.difficulty = 9;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Burrower);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Three burrowers at difficulty 17.
			current.name = "Burrower 3";
			current.level_range = new Point(3, 4);
			current.difficulty = 17;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Burrower);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// One burrower scout at difficulty 15, levels 3 to 5, rated above two plain burrowers.
			current.name = "Burrower scout";
			current.level_range = new Point(3, 5);
			current.difficulty = 15;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.BurrowerScout);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Four wild treants at difficulty 30, levels 3 to 6.
			current.name = "WTreant4";
			current.level_range = new Point(3, 6);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.WildTreant);
			current.amounts.Add(4);
			packs.Add(current);

			current = new EnemyPack();
			// Two each of ice, flame and unstable voidlings, six enemies at difficulty 30 on
			// levels 7 to 9.
			current.name = "IVoidling2 FVoidling2 UVoidling2";
			current.level_range = new Point(7, 9);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.IceVoidling);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.FlameVoidling);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.UnstableVoidling);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Five hell bats at difficulty 35, levels 4 to 6.
			current.name = "HBat5";
			current.level_range = new Point(4, 6);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.HellBat);
			current.amounts.Add(5);
			packs.Add(current);

			current = new EnemyPack();
			// Two summoners and three hell bats at difficulty 35, levels 7 to 9.
			current.name = "Summoner2 HBat3";
			current.level_range = new Point(7, 9);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Summoner);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.HellBat);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// Two each of magnet, shock and dark crawlers, six enemies at difficulty 30 on levels
			// 3 to 6.
			current.name = "MCrawler2 SCrawler2 DCrawler2";
			current.level_range = new Point(3, 6);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MagnetCrawler);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.ShockCrawler);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.DarkCrawler);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// One master shock mage with two shock knights at difficulty 25, levels 6 to 9.
			current.name = "MShock1 SKnight2";
			current.level_range = new Point(6, 9);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterShockMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.ShockKnight);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// One master fire mage with three fire knights at difficulty 35, levels 6 to 9.
			current.name = "MFire1 FKnight3";
			current.level_range = new Point(6, 9);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterFireMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.FireKnight);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// One master water mage with three ice knights at difficulty 35, levels 6 to 8.
			current.name = "MWater1 IKnight3";
			current.level_range = new Point(6, 8);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterWaterMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.IceKnight);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// Two master speed and two master mind mages at difficulty 60, levels 7 to 9.
			current.name = "MSpeed2 MMind2";
			current.level_range = new Point(7, 9);
			current.difficulty = 60;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterSpeedMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.MasterMindMage);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// At 75 this is the highest difficulty in the table. On levels 7 to 9, any desired
			// difficulty above 80 misses every pack on the first pass, and the window widens until
			// it reaches this one.
			current.name = "MDark3 MLight3";
			current.level_range = new Point(7, 9);
			current.difficulty = 75;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterDarkMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.MasterLightMage);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// One master fire mage and one fire spirit at difficulty 25, levels 6 to 8.
			current.name = "MFire1 FSpirit1";
			current.level_range = new Point(6, 8);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterFireMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.FireSpirit);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Four stonides and two master earth mages at difficulty 65, levels 7 to 9.
			current.name = "Stonides4 MEarth2";
			current.level_range = new Point(7, 9);
			current.difficulty = 65;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Stonides);
			current.amounts.Add(4);
			current.enemies.Add(Enums.MasterEnemyList.MasterEarthMage);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Five dire rats and two hell bats at difficulty 35, levels 5 to 7.
			current.name = "Dire5 HBat2";
			current.level_range = new Point(5, 7);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.DireRat);
			current.amounts.Add(5);
			current.enemies.Add(Enums.MasterEnemyList.HellBat);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// X and Y are both 7, so the inclusive check admits this pack on level 7 only.
			current.name = "MAir1 JAir2";
			current.level_range = new Point(7, 7);
			current.difficulty = 45;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MasterAirMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.JourneymanAirMage);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Two treants with two journeyman earth mages at difficulty 40, levels 4 to 6.
			current.name = "Treant2 JEarth2";
			current.level_range = new Point(4, 6);
			current.difficulty = 40;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Treant);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.JourneymanEarthMage);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Three journeyman dark and three journeyman light mages at difficulty 60, levels 4 to
			// 6.
			current.name = "JDark3 JLight3";
			current.level_range = new Point(4, 6);
			current.difficulty = 60;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.JourneymanDarkMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.JourneymanLightMage);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// Two journeyman fire, two journeyman water and one journeyman shock mage at
			// difficulty 55.
			current.name = "JFire2 JWater2 JShock1";
			current.level_range = new Point(4, 6);
			current.difficulty = 55;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.JourneymanFireMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.JourneymanWaterMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.JourneymanShockMage);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Three journeyman mind mages and one knight of each of three kinds, six enemies at
			// difficulty 60 on levels 5 and 6.
			current.name = "JMind3 Knights1";
			current.level_range = new Point(5, 6);
			current.difficulty = 60;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.JourneymanMindMage);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.IceKnight);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.ShockKnight);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.FireKnight);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Six burrowers and five scouts, eleven enemies at difficulty 65, levels 5 and 6.
			current.name = "Burrower6 BurrowerS5";
			current.level_range = new Point(5, 6);
			current.difficulty = 65;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Burrower);
			current.amounts.Add(6);
			current.enemies.Add(Enums.MasterEnemyList.BurrowerScout);
			current.amounts.Add(5);
			packs.Add(current);

			current = new EnemyPack();
			// Four journeyman entropy mages at difficulty 55, levels 4 to 6.
			current.name = "JEntropy4";
			current.level_range = new Point(4, 6);
			current.difficulty = 55;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.JourneymanEntropyMage);
			current.amounts.Add(4);
			packs.Add(current);

			current = new EnemyPack();
			// One summoner, two journeyman dark mages and three hell bats at difficulty 50, levels
			// 5 to 7.
			current.name = "Summoner1 JDark2 HBat3";
			current.level_range = new Point(5, 7);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Summoner);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.JourneymanDarkMage);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.HellBat);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// Four fire spirits and two flame voidlings at difficulty 40, levels 6 to 8.
			current.name = "FSpirit4 FVoidling2";
			current.level_range = new Point(6, 8);
			current.difficulty = 40;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.FireSpirit);
			current.amounts.Add(4);
			current.enemies.Add(Enums.MasterEnemyList.FlameVoidling);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Three hunters at difficulty 35, levels 6 to 8.
			current.name = "Hunter3";
			current.level_range = new Point(6, 8);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Hunter);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// Two wild treants and two treants at difficulty 35, levels 4 to 6.
			current.name = "WTreant2 Treant2";
			current.level_range = new Point(4, 6);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.WildTreant);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Treant);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Three shadow assassins and one master dark mage at difficulty 50, levels 7 to 9.
			current.name = "SAssassin3 MDark";
			current.level_range = new Point(7, 9);
			current.difficulty = 50;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.ShadowAssassin);
			current.amounts.Add(3);
			current.enemies.Add(Enums.MasterEnemyList.MasterDarkMage);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Six enemy types with one of each, the most entries of any pack: a journeyman entropy
			// mage and five novices. It is rated 55 on levels 4 and 5.
			current.name = "JEntrpy1 Mages5";
			current.level_range = new Point(4, 5);
			current.difficulty = 55;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.JourneymanEntropyMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceDarkMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceWaterMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceEarthMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceShockMage);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.NoviceEntropyMage);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// One each of four crawler types at difficulty 25. Its levels 3 to 9 cover more levels
			// than any other crawler pack.
			current.name = "Crawlers1";
			current.level_range = new Point(3, 9);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.DarkCrawler);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.ShockCrawler);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Crawler);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.MagnetCrawler);
			current.amounts.Add(1);
			packs.Add(current);

			// simple version encounters
			current = new EnemyPack();
			// Starts three single-enemy packs with low ratings. This one is one light elemental at
			// difficulty 15 on levels 4 to 6.
			current.name = "LElemental1";
			current.level_range = new Point(4, 6);
			current.difficulty = 15;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.LightElemental);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// One dire rat at difficulty 3. On levels 4 to 6 it meets desired difficulties from -2
			// to 8 on the first pass.
			current.name = "DRat";
			current.level_range = new Point(4, 6);
			current.difficulty = 3;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.DireRat);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// One hell bat at difficulty 5, levels 5 to 8.
			current.name = "HBat";
			current.level_range = new Point(5, 8);
			current.difficulty = 5;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.HellBat);
			current.amounts.Add(1);
			packs.Add(current);

			//crawler mama packs
			current = new EnemyPack();
			// The crawler mama packs reach level 10, past every range except the first rat pack.
			// One mama is rated 20, two are rated 40.
			current.name = "Single Crawler Mama";
			current.level_range = new Point(1, 10);
			current.difficulty = 20;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.CrawlerMama);
			current.amounts.Add(1);
			packs.Add(current);	
			
			current = new EnemyPack();
			// Two crawler mamas at difficulty 40, levels 1 to 10.
			current.name = "Double Crawler Mama";
			current.level_range = new Point(1, 10);
			current.difficulty = 40;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.CrawlerMama);
			current.amounts.Add(2);
			packs.Add(current);	

			current = new EnemyPack();
			// One crawler mama with one each of dark, shock and magnet crawlers at difficulty 40,
			// starting at level 3.
			current.name = "Single Crawler Mama and friends";
			current.level_range = new Point(3, 10);
			current.difficulty = 40;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.CrawlerMama);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.DarkCrawler);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.ShockCrawler);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.MagnetCrawler);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Three plain crawlers at difficulty 15, levels 1 to 3.
			current.name = "Simple Crawlers 1-3";
			current.level_range = new Point(1, 3);
			current.difficulty = 15;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.Crawler);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// The three one-type crawler packs that follow are all rated 22 with three crawlers
			// each; only their level ranges differ.
			current.name = "Magnet Crawlers 2-6";
			current.level_range = new Point(2, 6);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.MagnetCrawler);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// Three dark crawlers at difficulty 22, levels 3 to 7.
			current.name = "Dark Crawlers 3-7";
			current.level_range = new Point(3, 7);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.DarkCrawler);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// Three shock crawlers at difficulty 22, levels 2 to 6.
			current.name = "Shock Crawlers 2-6";
			current.level_range = new Point(2, 6);
			current.difficulty = 22;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.ShockCrawler);
			current.amounts.Add(3);
			packs.Add(current);

			//acrid ooze 
			current = new EnemyPack();
			// One acrid ooze at difficulty 16 and two at 30, both on levels 4 to 7.
			current.name = "Acrid Ooze 1";
			current.level_range = new Point(4, 7);
			current.difficulty = 16;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.AcridOoze);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Two acrid oozes at difficulty 30.
			current.name = "Acrid Ooze 2";
			current.level_range = new Point(4, 7);
			current.difficulty = 30;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.AcridOoze);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// The floating brain packs hold 1, 2 and 3 brains at difficulties 13, 25 and 35, all
			// on levels 3 to 6.
			current.name = "Floating Brain 1";
			current.level_range = new Point(3, 6);
			current.difficulty = 13;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.FloatingBrain);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// Two floating brains at difficulty 25.
			current.name = "Floating Brain 2";
			current.level_range = new Point(3, 6);
			current.difficulty = 25;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.FloatingBrain);
			current.amounts.Add(2);
			packs.Add(current);

			current = new EnemyPack();
			// Three floating brains at difficulty 35.
			current.name = "Floating Brain 3";
			current.level_range = new Point(3, 6);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.FloatingBrain);
			current.amounts.Add(3);
			packs.Add(current);

			// WILDERNESS encounters
			current = new EnemyPack();
			// The rat nest packs climb with what is added: a nest alone is 20, plus three rats 24,
			// plus seven rats 28, and two nests with three rats 35, all on levels 1 to 4.
			current.name = "Rat cave";
			current.level_range = new Point(1, 4);
			current.difficulty = 20;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.RatNest);
			current.amounts.Add(1);
			packs.Add(current);

			current = new EnemyPack();
			// One rat nest and three rats at difficulty 24.
			current.name = "Rat cave and rats";
			current.level_range = new Point(1, 4);
			current.difficulty = 24;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.RatNest);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			packs.Add(current);

			current = new EnemyPack();
			// One rat nest and seven rats at difficulty 28.
			current.name = "Rat cave and more rats";
			current.level_range = new Point(1, 4);
			current.difficulty = 28;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.RatNest);
			current.amounts.Add(1);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(7);
			packs.Add(current);

			current = new EnemyPack();
			// Two rat nests and three rats at difficulty 35.
			current.name = "2 Rat caves and rats";
			current.level_range = new Point(1, 4);
			current.difficulty = 35;
			current.available_tilesets = Enums.Tilesets.All;
			current.enemies.Add(Enums.MasterEnemyList.RatNest);
			current.amounts.Add(2);
			current.enemies.Add(Enums.MasterEnemyList.Rat);
			current.amounts.Add(3);
			packs.Add(current);
		}

		/// <summary>
		/// Returns one pack whose inclusive level range contains level and whose difficulty lies
		/// within a window around desired_difficulty. If a pass finds nothing, the window grows by
		/// 2 on each side and the scan repeats. Every pack inside the window on the successful pass
		/// is equally likely, so a far pack is as likely as a near one once the window has widened
		/// to reach both.
		/// </summary>
		public static EnemyPack GetRandomEnemyPack(int desired_difficulty, int level)
		{
			// Half-width of the window on the first pass, so desired 30 first accepts difficulties
			// 25 to 35, both ends included.
			int threshhold = 5;
			// Created once and only appended to. A pass that adds nothing leaves it empty, so when
			// the loop ends it holds exactly the matches of the last pass, with no carry-over.
			List<EnemyPack> matches = new List<EnemyPack>();
			// For example, desired 100 on level 8 finds nothing until the threshold reaches 25 on
			// the eleventh pass. Its window of 75 to 125 then holds only MDark3 MLight3, the one
			// pack rated 75 on levels 7 to 9.
			while (matches.Count == 0)
			{
				for (int j = 0; j < packs.Count; ++j)
				{
					// Both range ends are inclusive. For instance, Ratx7 (levels 1 to 4,
					// difficulty 25) passes for level 4 and desired 30, because 1 ≤ 4 ≤ 4 and 25 ≥
					// 30 − 5.
					if (packs[j].level_range.X <= level && packs[j].level_range.Y >= level &&
						packs[j].difficulty <= desired_difficulty + threshhold && packs[j].difficulty >= desired_difficulty - threshhold)
					{
						matches.Add(packs[j]);
					}
				}
				// Widens the window after every pass, including the one that found matches, so the
				// final value here is 2 more than the threshold that actually matched.
				threshhold += 2;
			}

			// The match count is passed to Globals.RandomInt, and the result is used directly as
			// an index into matches.
			int rand = Globals.RandomInt(matches.Count);

			if (matches.Count == 0)
			{
				Globals.ERROR("EnemyPack, no possibilities found for level " + level + " and desired difficulty " +
					desired_difficulty + ".");
				return packs[0];
			}

			// Nothing about the last pick is stored, so repeated calls with the same inputs can
			// return different packs.
			return matches[rand];
		}

		/// <summary>
		/// Will spawn a specific enemy at a random path block, go through Dynamic Encounter Manager accessible methods
		/// instead to be safe.
		/// </summary>
		public static Enemy SpawnSpecificEnemy(int enemy_id, PhysicsGameScreen source, int unique_id_override)
		{
			// A cast from int to an enum does not throw in C#, so an id with no named member still
			// reaches the switch and ends in its default branch.
			return SpawnSpecificEnemy((Enums.MasterEnemyList)enemy_id, source, unique_id_override);
		}

		/// <summary>
		/// Constructs a new enemy of the requested type on every call, passing source and
		/// unique_id_override straight to its constructor. The return type is Enemy, so every class
		/// built below must derive from it. Callers must be ready for null, which comes back for
		/// any value the switch does not list.
		/// </summary>
		public static Enemy SpawnSpecificEnemy(Enums.MasterEnemyList enemy, PhysicsGameScreen source, int unique_id_override)
		{
			// The bestiary passes no screen; the enemies' constructors read one, so they get a
			// bare screen that is never shown.
			if (source == null)
			{
				source = new PhysicsGameScreen();
				// Each call with a null source makes its own substitute screen, so enemies built
				// that way do not share one. The substitute receives only the global
				// ScreenManager.
				source.ScreenManager = Globals.manager;
			}
			// A new MasterEnemyList member needs a case here too, or requests for it fall through
			// to the default branch.
			switch (enemy)
			{
				case Enums.MasterEnemyList.TestShroom:
					return new Enemy_TestShroom(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceLightMage:
					return new Enemy_NoviceLightMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceAirMage:
					return new Enemy_NoviceAirMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceEarthMage:
					return new Enemy_NoviceEarthMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceFireMage:
					return new Enemy_NoviceFireMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceSpeedMage:
					return new Enemy_NoviceSpeedMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceWaterMage:
					return new Enemy_NoviceWaterMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceDarkMage:
					return new Enemy_NoviceDarkMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceShockMage:
					return new Enemy_NoviceShockMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceMindMage:
					return new Enemy_NoviceMindMage(source, unique_id_override);
				case Enums.MasterEnemyList.NoviceEntropyMage:
					return new Enemy_NoviceEntropyMage(source, unique_id_override);

				// Journeyman
				case Enums.MasterEnemyList.JourneymanLightMage:
					return new Enemy_JourneymanLightMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanAirMage:
					return new Enemy_JourneymanAirMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanEarthMage:
					return new Enemy_JourneymanEarthMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanFireMage:
					return new Enemy_JourneymanFireMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanSpeedMage:
					return new Enemy_JourneymanSpeedMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanWaterMage:
					return new Enemy_JourneymanWaterMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanDarkMage:
					return new Enemy_JourneymanDarkMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanShockMage:
					return new Enemy_JourneymanShockMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanMindMage:
					return new Enemy_JourneymanMindMage(source, unique_id_override);
				case Enums.MasterEnemyList.JourneymanEntropyMage:
					return new Enemy_JourneymanEntropyMage(source, unique_id_override);

				// Master
				case Enums.MasterEnemyList.MasterLightMage:
					return new Enemy_MasterLightMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterAirMage:
					return new Enemy_MasterAirMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterEarthMage:
					return new Enemy_MasterEarthMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterFireMage:
					return new Enemy_MasterFireMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterSpeedMage:
					return new Enemy_MasterSpeedMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterWaterMage:
					return new Enemy_MasterWaterMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterDarkMage:
					return new Enemy_MasterDarkMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterShockMage:
					return new Enemy_MasterShockMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterMindMage:
					return new Enemy_MasterMindMage(source, unique_id_override);
				case Enums.MasterEnemyList.MasterEntropyMage:
					return new Enemy_MasterEntropyMage(source, unique_id_override);

				case Enums.MasterEnemyList.DireRat:
					return new Enemy_Dire_Rat(source, unique_id_override);
				case Enums.MasterEnemyList.Treant:
					return new Enemy_Treant(source, unique_id_override);
				case Enums.MasterEnemyList.LightElemental:
					return new Enemy_Light_Elemental(source, unique_id_override);
				case Enums.MasterEnemyList.IceKnight:
					return new Enemy_Ice_Knight(source, unique_id_override);
				case Enums.MasterEnemyList.FireKnight:
					return new Enemy_Fire_Knight(source, unique_id_override);
				case Enums.MasterEnemyList.ShockKnight:
					return new Enemy_Shock_Knight(source, unique_id_override);

				case Enums.MasterEnemyList.Rat:
					return new Enemy_Rat(source, unique_id_override);
				case Enums.MasterEnemyList.Bat:
					return new Enemy_Bat(source, unique_id_override);
				case Enums.MasterEnemyList.TwinMage:
					return new Enemy_TwinMage(source, unique_id_override);
				case Enums.MasterEnemyList.GasCloud:
					return new Enemy_GasCloud(source, unique_id_override);
				case Enums.MasterEnemyList.Imp:
					return new Enemy_Imp(source, unique_id_override);
				case Enums.MasterEnemyList.Slime:
					return new Enemy_Slime(source, unique_id_override);
				case Enums.MasterEnemyList.RockGolem:
					return new Enemy_Rock_Golem(source, unique_id_override);
				case Enums.MasterEnemyList.HellBat:
					return new Enemy_Hell_Bat(source, unique_id_override);
				case Enums.MasterEnemyList.UnstableVoidling:
					return new Enemy_Unstable_Voidling(source, unique_id_override);
				case Enums.MasterEnemyList.FlameVoidling:
					return new Enemy_Flame_Voidling(source, unique_id_override);
				case Enums.MasterEnemyList.IceVoidling:
					return new Enemy_Ice_Voidling(source, unique_id_override);
				case Enums.MasterEnemyList.FireSpirit:
					return new Enemy_Fire_Spirit(source, unique_id_override);
				case Enums.MasterEnemyList.Hunter:
					return new Enemy_Hunter(source, unique_id_override);
				case Enums.MasterEnemyList.Summoner:
					return new Enemy_Summoner(source, unique_id_override);
				case Enums.MasterEnemyList.ShadowAssassin:
					return new Enemy_Shadow_Assassin(source, unique_id_override);
				case Enums.MasterEnemyList.Stonides:
					return new Enemy_Stonides(source, unique_id_override);
				case Enums.MasterEnemyList.AcridOoze:
					return new Enemy_Acrid_Ooze(source, unique_id_override);
				case Enums.MasterEnemyList.Crawler:
					return new Enemy_Crawler(source, unique_id_override);
				case Enums.MasterEnemyList.CrawlerMama:
					return new Enemy_Crawler_Mama(source, unique_id_override);
				case Enums.MasterEnemyList.MagnetCrawler:
					return new Enemy_Magnet_Crawler(source, unique_id_override);
				case Enums.MasterEnemyList.ShockCrawler:
					return new Enemy_Shock_Crawler(source, unique_id_override);
				case Enums.MasterEnemyList.DarkCrawler:
					return new Enemy_Dark_Crawler(source, unique_id_override);
				case Enums.MasterEnemyList.WildTreant:
					return new Enemy_Wild_Treant(source, unique_id_override);
				case Enums.MasterEnemyList.Burrower:
					return new Enemy_Burrower(source, unique_id_override);
				case Enums.MasterEnemyList.BurrowerScout:
					return new Enemy_Burrower_Scout(source, unique_id_override);
				case Enums.MasterEnemyList.RabidRat:
					return new Enemy_Rabid_Rat(source, unique_id_override);
				case Enums.MasterEnemyList.FloatingBrain:
					return new Enemy_Floating_Brain(source, unique_id_override);

				// SpeedBoss1 and SpeedBoss1Bat, lower down, are separate enum values that build
				// different classes.
				case Enums.MasterEnemyList.SpeedBoss1:
					return new Enemy_SpeedBossBat(source, unique_id_override);

				// All four phoenix constructors get true as a fixed third argument, and this
				// method has no way to pass any other value.
				case Enums.MasterEnemyList.PhoenixMatriarchMiniPhoenixShort:
					return new Enemy_Mini_Phoenix_Short(source, unique_id_override, true);
				case Enums.MasterEnemyList.PhoenixMatriarchMiniPhoenixMid:
					return new Enemy_Mini_Phoenix_Mid(source, unique_id_override, true);
				case Enums.MasterEnemyList.PhoenixMatriarchMiniPhoenixLong:
					return new Enemy_Mini_Phoenix_Long(source, unique_id_override, true);
				case Enums.MasterEnemyList.PhoenixMatriarch:
					return new Enemy_Phoenix_Matriarch(source, unique_id_override, true);

				case Enums.MasterEnemyList.AncientLaboratoryRedDrone:
					return new Enemy_Red_Drone(source, unique_id_override);
				case Enums.MasterEnemyList.AncientLaboratoryGreenDrone:
					return new Enemy_Green_Drone(source, unique_id_override);
				case Enums.MasterEnemyList.AncientLaboratoryBlueDrone:
					return new Enemy_Blue_Drone(source, unique_id_override);
				case Enums.MasterEnemyList.AncientLaboratoryPillar:
					// The pillar always receives 3 as its extra argument here; a different value
					// needs a direct constructor call.
					return new Enemy_Ancient_Laboratory_Pillar(source, unique_id_override, 3);
				case Enums.MasterEnemyList.AncientLaboratoryRod:
					return new Enemy_Ancient_Laboratory_Rod(source, unique_id_override);

				case Enums.MasterEnemyList.ManiacalJesterJacklock:
					return new Enemy_Jacklock(source, unique_id_override);
				case Enums.MasterEnemyList.ManiacalJester:
					return new Enemy_Maniacal_Jester(source, unique_id_override);

				case Enums.MasterEnemyList.WaterGlobuleBoss:
					return new Enemy_WaterGlobule_Boss(source, unique_id_override);
				case Enums.MasterEnemyList.WaterGlobule:
					return new Enemy_WaterGlobule(source, unique_id_override);
				case Enums.MasterEnemyList.IceGlobule:
					return new Enemy_IceGlobule(source, unique_id_override);
				case Enums.MasterEnemyList.SplittingWaterGlobule:
					return new Enemy_SplittingWaterGlobule(source, unique_id_override);
				case Enums.MasterEnemyList.SplittingIceGlobule:
					return new Enemy_SplittingIceGlobule(source, unique_id_override);
				case Enums.MasterEnemyList.BulletWaterGlobule:
					return new Enemy_WaterBulletGlobule(source, unique_id_override);
				case Enums.MasterEnemyList.BulletIceGlobule:
					return new Enemy_IceBulletGlobule(source, unique_id_override);

				case Enums.MasterEnemyList.Guardian:
					return new Enemy_Guardian(source, unique_id_override);
				case Enums.MasterEnemyList.GuardianMinion:
					return new Enemy_Guardian_Minion(source, unique_id_override);

				case Enums.MasterEnemyList.FallenPaladinsPaladinOne:
					return new Enemy_FallenPaladins_PaladinOne(source, unique_id_override);
				case Enums.MasterEnemyList.FallenPaladinsPaladinTwo:
					return new Enemy_FallenPaladins_PaladinTwo(source, unique_id_override);
				case Enums.MasterEnemyList.FallenPaladinsPaladinThree:
					return new Enemy_FallenPaladins_PaladinThree(source, unique_id_override);
				case Enums.MasterEnemyList.FallenPaladinsGhostOne:
					return new Enemy_FallenPaladins_GhostOne(source, unique_id_override);
				case Enums.MasterEnemyList.FallenPaladinsGhostTwo:
					return new Enemy_FallenPaladins_GhostTwo(source, unique_id_override);

				case Enums.MasterEnemyList.ShadowWraith:
					return new Enemy_Shadow_Wraith(source, unique_id_override);
				case Enums.MasterEnemyList.AlternateWraith:
					return new Enemy_Alternate_Wraith(source, unique_id_override);
				case Enums.MasterEnemyList.WraithMage:
					// Both wraith mage and wraithling get false as a fixed third argument.
					return new Enemy_Wraith_Mage(source, unique_id_override, false);
				case Enums.MasterEnemyList.Wraithling:
					return new Enemy_Wraithling(source, unique_id_override, false);
        case Enums.MasterEnemyList.SpeedBoss1Bat:
          // This constructor takes an extra argument between the screen and the id, and null is
          // passed for it.
          return new Enemy_SpeedBoss1_Bat(source, null, unique_id_override);
        case Enums.MasterEnemyList.ChaoticOne:
          return new Enemy_ChaoticOne(source, unique_id_override);
        case Enums.MasterEnemyList.ChaoticOneEyeball:
          return new Enemy_ChaoticOne_Eyeball(source, unique_id_override);
        case Enums.MasterEnemyList.RatNest:
          return new Enemy_RatNest(source, unique_id_override);
        case Enums.MasterEnemyList.ArcaneImp:
          return new Enemy_Arcane_Imp(source, unique_id_override);
        case Enums.MasterEnemyList.ShiftingVoidling:
          return new Enemy_Shifting_Voidling(source, unique_id_override);
        case Enums.MasterEnemyList.FirebornVoidling:
          return new Enemy_Fireborn_Voidling(source, unique_id_override);
        case Enums.MasterEnemyList.EssenceOfAir:
          return new Enemy_Essence_of_Air(source, unique_id_override);
        case Enums.MasterEnemyList.ShroudedNinja:
          return new Enemy_Shrouded_Ninja(source, unique_id_override);
        case Enums.MasterEnemyList.EarthHunter:
          return new Enemy_Earth_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.Zombie:
          return new Enemy_Zombie(source, unique_id_override);
        case Enums.MasterEnemyList.AquaHunter:
          return new Enemy_Aqua_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.Rumbler:
          return new Enemy_Rumbler(source, unique_id_override);
        case Enums.MasterEnemyList.ConsumingSlime:
          return new Enemy_Consuming_Slime(source, unique_id_override);
        case Enums.MasterEnemyList.DarkKnight:
          return new Enemy_Dark_Knight(source, unique_id_override);
        case Enums.MasterEnemyList.IcePhoenix:
          return new Enemy_Ice_Phoenix(source, unique_id_override);
        case Enums.MasterEnemyList.BatWitch:
          return new Enemy_Bat_Witch(source, unique_id_override);
        case Enums.MasterEnemyList.DarkSpirit:
          return new Enemy_Dark_Spirit(source, unique_id_override);
        case Enums.MasterEnemyList.HellPortal:
          return new Enemy_Hell_Portal(source, unique_id_override);
        case Enums.MasterEnemyList.MysticStatue:
          return new Enemy_Mystic_Statue(source, unique_id_override);
        case Enums.MasterEnemyList.PoweredShrine:
          return new Enemy_Powered_Shrine(source, unique_id_override);
        case Enums.MasterEnemyList.Hermit:
          return new Enemy_Hermit(source, unique_id_override);
        case Enums.MasterEnemyList.BigSkeleton:
          return new Enemy_BigSkeleton(source, unique_id_override);
        case Enums.MasterEnemyList.Bombadier:
          return new Enemy_Bombadier(source, unique_id_override);
        case Enums.MasterEnemyList.ShrineOfDestiny:
          return new Enemy_Shrine_Of_Destiny(source, unique_id_override);
        case Enums.MasterEnemyList.GreaterDarkSpirit:
          return new Enemy_Greater_Dark_Spirit(source, unique_id_override);
        case Enums.MasterEnemyList.YggdrasilBranch:
          return new Enemy_YggdrasilBranch(source, unique_id_override);
        case Enums.MasterEnemyList.ImpPrime:
          return new Enemy_Imp_Prime(source, unique_id_override);
        case Enums.MasterEnemyList.ZombieUnderlord:
          return new Enemy_Zombie_Underlord(source, unique_id_override);
        case Enums.MasterEnemyList.AquaImp:
          return new Enemy_Aqua_Imp(source, unique_id_override);
        case Enums.MasterEnemyList.FlameHunter:
          return new Enemy_Flame_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.WindHunter:
          return new Enemy_Wind_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.SparkElemental:
          return new Enemy_Spark_Elemental(source, unique_id_override);
        case Enums.MasterEnemyList.MudGolem:
          return new Enemy_Mud_Golem(source, unique_id_override);
        case Enums.MasterEnemyList.BanditAce:
          return new Enemy_Bandit_Ace(source, unique_id_override);
        case Enums.MasterEnemyList.BanditKing:
          return new Enemy_Bandit_King(source, unique_id_override);
        case Enums.MasterEnemyList.EruptionWarlock:
          // The class built for EruptionWarlock is named Eruption_Warlock, without the Enemy_
          // prefix the other cases use.
          return new Eruption_Warlock(source, unique_id_override);
        case Enums.MasterEnemyList.WaterSpirit:
          return new Enemy_Water_Spirit(source, unique_id_override);
        case Enums.MasterEnemyList.ShockHunter:
          return new Enemy_Shock_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.LightHunter:
          return new Enemy_Light_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.DarkHunter:
          return new Enemy_Dark_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.HiddenHunter:
          return new Enemy_Hidden_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.ChaosHunter:
          return new Enemy_ChaosHunter(source, unique_id_override);
        case Enums.MasterEnemyList.SpeedHunter:
          return new Enemy_Speed_Hunter(source, unique_id_override);
        case Enums.MasterEnemyList.Speedster:
          return new Enemy_Speedster(source, unique_id_override);
        case Enums.MasterEnemyList.CursedBeing:
          return new Enemy_Cursed_Being(source, unique_id_override);
        case Enums.MasterEnemyList.Swarmer:
          return new Enemy_Swarmer(source, unique_id_override);
        case Enums.MasterEnemyList.BurrowerKing:
          return new Enemy_Burrower_King(source, unique_id_override);
        case Enums.MasterEnemyList.TimeWraith:
          return new Enemy_Time_Wraith(source, unique_id_override);
        case Enums.MasterEnemyList.HatchetZombie:
          return new Enemy_Hatchet_Zombie(source, unique_id_override);
        case Enums.MasterEnemyList.Skeleton:
          return new Enemy_Skeleton(source, unique_id_override);
        case Enums.MasterEnemyList.RedBones:
          return new Enemy_Red_Bones(source, unique_id_override);
        case Enums.MasterEnemyList.NecroSkeleton:
          return new Enemy_Necromancer_Skeleton(source, unique_id_override);
        case Enums.MasterEnemyList.Necromancer:
          return new Enemy_Necromancer(source, unique_id_override);
        case Enums.MasterEnemyList.Bandit:
          return new Enemy_Bandit(source, unique_id_override);
        case Enums.MasterEnemyList.GiantRat:
          return new Enemy_Giant_Rat(source, unique_id_override);
        case Enums.MasterEnemyList.NetherGateway:
          return new Enemy_Nether_Gateway(source, unique_id_override);
        case Enums.MasterEnemyList.DarkImp:
          return new Enemy_Dark_Imp(source, unique_id_override);
        case Enums.MasterEnemyList.HellfireCrawler:
          return new Enemy_Hellfire_Crawler(source, unique_id_override);
        case Enums.MasterEnemyList.WhiteKnight:
          return new Enemy_White_Knight(source, unique_id_override);
        case Enums.MasterEnemyList.ChaosKnight:
          return new Enemy_Chaos_Knight(source, unique_id_override);
        case Enums.MasterEnemyList.EarthElemental:
          return new Enemy_Earth_Elemental(source, unique_id_override);
        case Enums.MasterEnemyList.HauntingSpirit:
          return new Enemy_Haunting_Spirit(source, unique_id_override);
        case Enums.MasterEnemyList.EntropyElemental:
          return new Enemy_Entropy_Elemental(source, unique_id_override);
        case Enums.MasterEnemyList.EtherElemental:
          return new Enemy_Ether_Elemental(source, unique_id_override);
        case Enums.MasterEnemyList.FocusedWitch:
          return new Enemy_Focused_Witch(source, unique_id_override);
        case Enums.MasterEnemyList.SpitefulWitch:
          return new Enemy_Spiteful_Witch(source, unique_id_override);

        // Reached by any value without a case, including ints passed through the other overload.
        // It logs the enum's name through Globals.ERROR and returns null instead of throwing.
        default:
          Globals.ERROR("Unable to spawn specific enemy: " + enemy.ToString());
          return null;
			}

		}

	}

}
