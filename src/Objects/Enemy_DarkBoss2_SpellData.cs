/*
 * Fills the shared static tables in MasterSpellObject with seven boss spells (ids 450–456) and the
 * bullet, buff and buff placer entries they use. Each region builds one SpellData, gives it a
 * CreateInstance factory and a list of per-rune component curves, then stores it under its id,
 * with any bullet, buff or placer entries stored under their own ids. The locals sd, bd, buff and
 * bpd are reused from region to region, so each one is given a new object before it is filled;
 * assigning into the old object instead would change the entry already stored. The table ids are
 * the same numbers the spell and bullet classes pass to their base constructors, for example 450
 * for the icebolt spell and 364 for the cosmic star shard bullet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Objects
{
	/// <summary>
	/// Holds no state; its only job is the static LoadSpellData call that writes the entries.
	/// </summary>
	class Enemy_DarkBoss2_SpellData
	{

		/// <summary>
		/// Shared buff_duration for the placer-sourced debuffs in this file (332 and 333), so those
		/// two entries change together.
		/// </summary>
		public const float BUFFPLACER_BUFF_DURATION = 0.11f;

		public static void LoadSpellData()
		{
			#region 450
			SpellData sd = new SpellData();
			sd.name = GameText.SpellIceboltName;
			sd.tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Zone | SpellTags.Projectile;
			sd.targettingType = TargettingType.Projectile;
			sd.icon = DataLoader.spell_icon_icebolt;
			sd.base_global_cooldown = 0.4f;
			sd.base_cooldown = 1.0f;

			// The factory lets code that holds only the table entry build the concrete spell
			// subclass, passing owner, setup and the id override through unchanged.
			sd.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
			{
				return new Spell_DarkBoss2_Icebolt(owner, setup, unique_id_override);
			};

			// Each ComponentData pairs a rune with two functions of the rune level rl; both
			// functions are identical here, and at rl 10 each gives 0.4 + 0.3 = 0.7.
			sd.component_data.Add(new SpellData.ComponentData(Runes.Water,
				delegate(int rl) { return (0.4f + 0.03f * rl); },
				delegate(int rl) { return (0.4f + 0.03f * rl); }));
			// This curve falls with level: rl 0 gives 0.6 and rl 10 gives 0.3, and it reaches 0 at
			// rl 20 and goes below zero past that.
			sd.component_data.Add(new SpellData.ComponentData(Runes.Speed,
				delegate(int rl) { return (0.6f - 0.03f * rl); },
				delegate(int rl) { return (0.6f - 0.03f * rl); }));

			// Stored at 450, the id that Spell_DarkBoss2_Icebolt passes to its base constructor.
			MasterSpellObject.master_spell_list[450] = sd;

			BulletData bd = new BulletData();
			bd.base_damage = 5.0f;
			bd.base_knockback = 1.0f;
			bd.base_bullet_speed = 40f;
			bd.base_bullet_size = 0.3f;
			bd.duration = 10f;
			// Bullet ids run in their own sequence, so slot 359 has no numeric link to spell id
			// 450.
			MasterSpellObject.master_bullet_list[359] = bd;

			BuffData buff = new BuffData();
			buff.buffType = BuffType.Debuff;
			// Flags this buff as coming from a placer, which is why it uses the short shared
			// duration and not a duration of its own.
			buff.from_placer = true;
			buff.buff_duration = BUFFPLACER_BUFF_DURATION;
			// The placer's buff id matches the table slot 332 it is stored in.
			buff.unique_object_id = 332;
			MasterSpellObject.master_buff_list[332] = buff;

			BuffPlacerData bpd = new BuffPlacerData();
			// Placer 74 is keyed by this field, so the field value and its table slot always
			// match.
			bpd.unique_object_id = 74;
			bpd.duration = 3.0f;
			bpd.size = 0.30f;
			bpd.affects_allies = false;
			bpd.affects_enemies = true;
			bpd.affects_allies_bullets = false;
			bpd.affects_enemies_bullets = false;
			bpd.affects_destructibles = false;
			MasterSpellObject.master_buff_placer_list[bpd.unique_object_id] = bpd;

			#endregion

			#region 451
			// A new SpellData is assigned here because the previous object is already stored at
			// index 450.
			sd = new SpellData();
			sd.name = "Lightwave";
			sd.tags = SpellTags.Damage | SpellTags.Projectile;
			sd.targettingType = TargettingType.Projectile;
			sd.icon = DataLoader.spell_icon_lightwave;
			sd.base_global_cooldown = 0.3f;
			sd.base_cooldown = 0.8f;

			sd.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
			{
				return new Spell_DarkBoss2_Lightwave(owner, setup, unique_id_override);
			};

			bd = new BulletData();
			bd.base_damage = 5.0f;
			bd.base_knockback = 1.0f;
			bd.base_bullet_speed = 40f;
			bd.base_bullet_size = 0.3f;
			bd.duration = 10f;
			// Unlike the other bullets in this file, this one can hit the same target more than
			// once.
			bd.can_hit_multiple_times = true;
			MasterSpellObject.master_bullet_list[360] = bd;

			// Mind scales 2.0 + 0.15·rl, so rl 4 gives 2.6; the Light curve below gives 6 + 0.6·5
			// = 9.0 at rl 5.
			sd.component_data.Add(new SpellData.ComponentData(Runes.Mind,
				delegate(int rl) { return (2.0f + 0.15f * rl); },
				delegate(int rl) { return (2.0f + 0.15f * rl); }));
			sd.component_data.Add(new SpellData.ComponentData(Runes.Light,
				delegate(int rl) { return (6.0f + 0.6f * rl); },
				delegate(int rl) { return (6.0f + 0.6f * rl); }));

			MasterSpellObject.master_spell_list[451] = sd;
	
			#endregion

            #region 452
			sd = new SpellData();
			sd.name = GameText.SpellSandstormName;
			sd.tags = SpellTags.Damage | SpellTags.Zone | SpellTags.Projectile;
			sd.targettingType = TargettingType.Projectile;
			sd.icon = DataLoader.spell_icon_sandstorm;
			sd.base_global_cooldown = 0.1f;
			sd.base_cooldown = 2.5f;

			sd.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
			{
				return new Spell_DarkBoss2_Sandstorm(owner, setup, unique_id_override);
			};

			

			// Buff 333 adds damage-over-time fields and keeps the shared placer duration; it is
			// keyed by its own unique_object_id, like placer 74.
			buff = new BuffData();
			buff.buffType = BuffType.Debuff;
			buff.dot_damage = 0.5f;
			buff.dot_duration = 1.0f;
			buff.buff_duration = BUFFPLACER_BUFF_DURATION;
			buff.from_placer = true;
			buff.unique_object_id = 333;
			MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;
			
			bpd = new BuffPlacerData();
			// Unlike placer 74, this one moves, is removed on walls, and also affects
			// destructibles; its size of 2.2 is much larger than 74's 0.30.
			bpd.duration = 15.0f;
			bpd.base_move_speed = 15.0f;
			bpd.size = 2.2f;
			bpd.dies_on_walls = true;
			bpd.affects_allies = false;
			bpd.affects_enemies = true;
			bpd.affects_allies_bullets = false;
			bpd.affects_enemies_bullets = false;
			bpd.affects_destructibles = true;
			bpd.unique_object_id = 75;
			MasterSpellObject.master_buff_placer_list[bpd.unique_object_id] = bpd;

			// Air gives 2.2 + 0.1·rl, for example 3.0 at rl 8; Earth below gives 0.75 + 0.05·8 =
			// 1.15.
			sd.component_data.Add(new SpellData.ComponentData(Runes.Air,
				delegate(int rl) { return (2.2f + 0.1f * rl); },
				delegate(int rl) { return (2.2f + 0.1f * rl); }));
			sd.component_data.Add(new SpellData.ComponentData(Runes.Earth,
				delegate(int rl) { return (0.75f + 0.05f * rl); },
				delegate(int rl) { return (0.75f + 0.05f * rl); }));

			MasterSpellObject.master_spell_list[452] = sd;


			#endregion

			#region 453
			sd = new SpellData();
			sd.name = GameText.SpellKindleName;
			sd.tags = SpellTags.Damage | SpellTags.Projectile;
			sd.targettingType = TargettingType.Projectile;
			sd.icon = DataLoader.spell_icon_Kindle;
			sd.base_global_cooldown = 0.3f;
			sd.base_cooldown = 0.8f;

			sd.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
			{
				return new Spell_DarkBoss2_Kindle(owner, setup, unique_id_override);
			};

			bd = new BulletData();
			bd.base_damage = 6.0f;
			bd.base_knockback = 1.0f;
			bd.base_bullet_speed = 50f;
			bd.base_bullet_size = 0.3f;
			bd.duration = 10f;
			MasterSpellObject.master_bullet_list[361] = bd;

			// Buff 334 is not placer-sourced, so it sets its own 2.0 buff_duration, and unique is
			// false.
			buff = new BuffData();
			buff.buffType = BuffType.Debuff;
			buff.dot_damage = 3.0f;
			buff.dot_duration = 2.0f;
			buff.buff_duration = 2.0f;
			buff.unique = false;
			buff.unique_object_id = 334;
			MasterSpellObject.master_buff_list[334] = buff;

			sd.component_data.Add(new SpellData.ComponentData(Runes.Fire,
				delegate(int rl) { return (6f + 0.5f * rl); },
				delegate(int rl) { return (6f + 0.5f * rl); }));

			MasterSpellObject.master_spell_list[453] = sd;

			#endregion

			#region 454
			sd = new SpellData();
			sd.name = "Kinetic Bolt";
			sd.tags = SpellTags.Damage | SpellTags.Projectile;
			sd.targettingType = TargettingType.Projectile;
			sd.icon = DataLoader.spell_icon_kineticbolt;
			sd.base_global_cooldown = 0.1f;
			sd.base_cooldown = 0.4f;

			sd.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
			{
				return new Spell_DarkBoss2_KineticBolt(owner, setup, unique_id_override);
			};

			// Speed scales 4.5 + 0.4·rl, so rl 5 gives 6.5.
			sd.component_data.Add(new SpellData.ComponentData(Runes.Speed,
				delegate(int rl) { return (4.5f + 0.4f * rl); },
				delegate(int rl) { return (4.5f + 0.4f * rl); }));

			bd = new BulletData();
			bd.base_damage = 3.5f;
			bd.base_knockback = 0.2f;
			bd.base_bullet_speed = 80f;
			bd.base_bullet_size = 0.3f;
			bd.duration = 10f;
			MasterSpellObject.master_bullet_list[362] = bd;

			MasterSpellObject.master_spell_list[454] = sd;

			#endregion

			#region 455
			sd = new SpellData();
			sd.name = "Cosmic Star";
			sd.tags = SpellTags.Damage | SpellTags.Projectile;
			sd.targettingType = TargettingType.Projectile;
			sd.icon = DataLoader.spell_icon_cosmic_star;
			sd.base_global_cooldown = 0.25f;
			sd.base_cooldown = 5.0f;

			sd.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
			{
				return new Spell_DarkBoss2_CosmicStar(owner, setup, unique_id_override);
			};

			// Cosmic Star stores two bullets: 363 sets no damage or knockback, and 364 is the
			// fast, 0.2-duration shard used by Spell_DarkBoss2_CosmicStar_ShardBullet.
			bd = new BulletData();
			bd.base_bullet_speed = 23f;
			bd.base_bullet_size = 0.55f;
			bd.duration = 10f;
			MasterSpellObject.master_bullet_list[363] = bd;

			bd = new BulletData();
			bd.base_damage = 2f;
			bd.base_bullet_speed = 180f;
			bd.base_bullet_size = 0.2f;
			bd.base_knockback = 0.1f;
			bd.duration = 0.2f;
			MasterSpellObject.master_bullet_list[364] = bd;

			sd.component_data.Add(new SpellData.ComponentData(Runes.Light,
				delegate(int rl) { return (1.4f + 0.1f * rl); },
				delegate(int rl) { return (1.4f + 0.1f * rl); }));
			sd.component_data.Add(new SpellData.ComponentData(Runes.Entropy,
				delegate(int rl) { return (5f + 0.4f * rl); },
				delegate(int rl) { return (5f + 0.4f * rl); }));

			MasterSpellObject.master_spell_list[455] = sd;

			#endregion

			#region 456
			sd = new SpellData();
			sd.name = "Shred";
			sd.tags = SpellTags.Damage | SpellTags.Projectile;
			sd.targettingType = TargettingType.Projectile;
			sd.icon = DataLoader.spell_icon_shred;
			sd.base_global_cooldown = 0.1f;
			sd.base_cooldown = 4.0f;

			sd.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
			{
				return new Spell_DarkBoss2_Shred(owner, setup, unique_id_override);
			};

			bd = new BulletData();
			bd.base_damage = 6.0f;
			bd.base_knockback = 0.3f;
			bd.base_bullet_speed = 133f;
			bd.base_bullet_size = 0.6f;
			bd.duration = 0.1f;
			MasterSpellObject.master_bullet_list[365] = bd;

			sd.component_data.Add(new SpellData.ComponentData(Runes.Dark,
				delegate(int rl) { return (8f + 0.7f * rl); },
				delegate(int rl) { return (8f + 0.7f * rl); }));
			// Speed falls as 3.5 − 0.3·rl: rl 5 gives 2.0, and the value drops below zero above
			// roughly rl 11.7.
			sd.component_data.Add(new SpellData.ComponentData(Runes.Speed,
				delegate(int rl) { return (3.5f - 0.3f * rl); },
				delegate(int rl) { return (3.5f - 0.3f * rl); }));

			MasterSpellObject.master_spell_list[456] = sd;

			#endregion
		}
	}
}
