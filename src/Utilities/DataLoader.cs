/*
 * Loads the game's shared art once and keeps it in public static fields, then starts the content
 * libraries. Load reads every texture and the one sprite font through the screen manager's content
 * manager and fills the fields section by section: spell icons, buff icons, map tiles, achievement
 * and challenge art, race, class and trait icons, runes, event pickups, UI pieces and patterns.
 * Only then does it call the library initializers, in a fixed order. The fields are global state
 * with no guard, so they stay null until Load has run and anything that reads them must come after
 * it.
 */
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    /// <summary>
    /// A static holder that is never instantiated. Apart from the constant, the class is the public
    /// static fields plus Load, so any code in the assembly can read or overwrite an asset
    /// reference directly. With no access modifier the class is internal, so only this assembly
    /// sees it. Nothing here checks whether Load has run. A reader that arrives early gets null and
    /// fails wherever it draws or dereferences the value.
    /// </summary>
    static class DataLoader
    {
        /// <summary>
        /// How many loader calls LoadStartup queues; Load is one piece, since the libraries read
        /// the textures it loads first.
        /// </summary>
        public const int load_max = 1;

        /// <summary>
        /// Loaded from the Materials folder ahead of every other asset in Load, so it is already
        /// assigned if a later load in that method throws. Like every field here it is a plain
        /// mutable static: each Load call overwrites it, and nothing stops other code from
        /// replacing it.
        /// </summary>
        public static Texture2D default_error;
        /// <summary>
        /// The only SpriteFont in the class; every other field is a Texture2D. Its asset must be
        /// built as a sprite font, because Load requests it as SpriteFont and the content manager
        /// throws when the built asset's type does not match the requested type. Text drawn with it
        /// before Load reaches that line uses a null font.
        /// </summary>
        public static SpriteFont default_font;
        /// <summary>
        /// Spell icon textures, 286 fields, matched in count by the 286 spell icon assignments in
        /// Load. C# identifiers are case-sensitive, so this first field must be written with its
        /// capital K wherever it is read. The rest of the group is lower-case.
        /// </summary>
        public static Texture2D spell_icon_Kindle;
        public static Texture2D spell_icon_icebolt;
        public static Texture2D spell_icon_magicmissile;
        public static Texture2D spell_icon_elementalhelix;
        public static Texture2D spell_icon_corruption;
        public static Texture2D spell_icon_spark;
        public static Texture2D spell_icon_droplet;
        public static Texture2D spell_icon_kineticbolt;
        public static Texture2D spell_icon_flamedevil;
        public static Texture2D spell_icon_burst_dash;
        public static Texture2D spell_icon_airwave;
        public static Texture2D spell_icon_splash;
        public static Texture2D spell_icon_scarlet_salvo;
        public static Texture2D spell_icon_hail;
        public static Texture2D spell_icon_darkbow;
        public static Texture2D spell_icon_dark_calling;
        public static Texture2D spell_icon_light_sphere;
        public static Texture2D spell_icon_biting_echoes;
        public static Texture2D spell_icon_cull;
        public static Texture2D spell_icon_selenas_illusion;
        public static Texture2D spell_icon_sand_spray;
        public static Texture2D spell_icon_torture;
        public static Texture2D spell_icon_volcano;
        public static Texture2D spell_icon_petrify;
        public static Texture2D spell_icon_lullaby;
        public static Texture2D spell_icon_starstream;
        public static Texture2D spell_icon_sandstorm;
        public static Texture2D spell_icon_magma_lazer;
        public static Texture2D spell_icon_remnants;
        public static Texture2D spell_icon_gaias_protection;
        public static Texture2D spell_icon_aqua_devils;
        public static Texture2D spell_icon_prismatic_devil;
        public static Texture2D spell_icon_static_arrow;
        public static Texture2D spell_icon_tranquil_twigs;
        public static Texture2D spell_icon_ice_trail;
        public static Texture2D spell_icon_vacuum;
        public static Texture2D spell_icon_pusher;
        public static Texture2D spell_icon_air_field;
        public static Texture2D spell_icon_jinxies_mastery;
        public static Texture2D spell_icon_master;
        public static Texture2D spell_icon_root;
        public static Texture2D spell_icon_taze;
        public static Texture2D spell_icon_quest;
        public static Texture2D spell_icon_flow;
        public static Texture2D spell_icon_wish;
        public static Texture2D spell_icon_knife;
        public static Texture2D spell_icon_pike_dance;
        public static Texture2D spell_icon_hellfire_enchantment;
        public static Texture2D spell_icon_elemental_trident;
        public static Texture2D spell_icon_black_wind;
        public static Texture2D spell_icon_mirroring_bullet;
        public static Texture2D spell_icon_fleeting_fortune;
        public static Texture2D spell_icon_liquid_fire;
        public static Texture2D spell_icon_bouncing_boulder;
        public static Texture2D spell_icon_remote_devils;
        public static Texture2D spell_icon_glacial_wall;
        public static Texture2D spell_icon_oil_spill;
        public static Texture2D spell_icon_mudslide;
        public static Texture2D spell_icon_eager_assault;
        public static Texture2D spell_icon_vispers_offering;
        public static Texture2D spell_icon_wandering_spirit;
        public static Texture2D spell_icon_electron_shift;
        public static Texture2D spell_icon_knarksons_shock_jabs;
        public static Texture2D spell_icon_chaos_slumber;
        public static Texture2D spell_icon_bungee;
        public static Texture2D spell_icon_fusion;
        public static Texture2D spell_icon_reactive_pillar;
        public static Texture2D spell_icon_nacreouss_clouds;
        public static Texture2D spell_icon_magma_mite;
        public static Texture2D spell_icon_soul_breach;
        public static Texture2D spell_icon_thorn_bush;
        /// <summary>
        /// Unlike its neighbours, this identifier ends in _icon, and any reference must use the
        /// full name as it stands.
        /// </summary>
        public static Texture2D spell_icon_hartings_radiance_icon;
        public static Texture2D spell_icon_brimstone;
        public static Texture2D spell_icon_brittle_boulder;
        public static Texture2D spell_icon_obsidian_cloud;
        public static Texture2D spell_icon_mad_lightning;
        public static Texture2D spell_icon_poltergeist;
        public static Texture2D spell_icon_amethyst_guardian;
        public static Texture2D spell_icon_waves_of_dischord;
        public static Texture2D spell_icon_combustion_zone;
        public static Texture2D spell_icon_karins_whirlpool;
        public static Texture2D spell_icon_dark_scythe;
        public static Texture2D spell_icon_mind_sap;
        public static Texture2D spell_icon_burning_heart;
        public static Texture2D spell_icon_force_pulse;
        public static Texture2D spell_icon_dinixias_stars;
        public static Texture2D spell_icon_cloak_of_shadows;
        public static Texture2D spell_icon_force_ballista;
        public static Texture2D spell_icon_hyperbolic_photon;
        public static Texture2D spell_icon_molten_lake;
        public static Texture2D spell_icon_expulsion;
        public static Texture2D spell_icon_flash_chill;
        public static Texture2D spell_icon_adapt;
        public static Texture2D spell_icon_flamethrower;
        public static Texture2D spell_icon_chakram_sweep;
        public static Texture2D spell_icon_mind_spike;
        public static Texture2D spell_icon_the_grudge;
        public static Texture2D spell_icon_temporal_repeater;
        public static Texture2D spell_icon_sprint;
        public static Texture2D spell_icon_dust_drone;
        public static Texture2D spell_icon_contagion;
        public static Texture2D spell_icon_ice_storm;
        public static Texture2D spell_icon_rip_current;
        public static Texture2D spell_icon_earth_spike;
        public static Texture2D spell_icon_fortify;
        public static Texture2D spell_icon_fractals;
        public static Texture2D spell_icon_stone;
        public static Texture2D spell_icon_eminating_heat;
        public static Texture2D spell_icon_teleport;
        public static Texture2D spell_icon_divergent_catalyst;
        public static Texture2D spell_icon_saplings;
        public static Texture2D spell_icon_ball_and_chain;
        public static Texture2D spell_icon_fatal_attraction;
        public static Texture2D spell_icon_time_bubble;
        public static Texture2D spell_icon_wind_beam;
        public static Texture2D spell_icon_norlanor_acid_cone;
        public static Texture2D spell_icon_norlanor_surprise;
        public static Texture2D spell_icon_flicker;
        public static Texture2D spell_icon_mystic_devil;
        public static Texture2D spell_icon_delay_decay;
        public static Texture2D spell_icon_pacifism;
        public static Texture2D spell_icon_geocurse;
        public static Texture2D spell_icon_quake;
        public static Texture2D spell_icon_blazing_dash;
        public static Texture2D spell_icon_mini_meteor;
        public static Texture2D spell_icon_bolterang;
        public static Texture2D spell_icon_pin;
        public static Texture2D spell_icon_rain;
        public static Texture2D spell_icon_wandering_flames;
        public static Texture2D spell_icon_penitence;
        public static Texture2D spell_icon_phase_missiles;
        public static Texture2D spell_icon_slow_burn;
        public static Texture2D spell_icon_particle_spray;
        public static Texture2D spell_icon_dark_front;
        public static Texture2D spell_icon_solar_charge;
        public static Texture2D spell_icon_wind_aura;
        public static Texture2D spell_icon_singularity;
        public static Texture2D spell_icon_void_beast;
        public static Texture2D spell_icon_cosmic_star;
        public static Texture2D spell_icon_shadow_gate;
        public static Texture2D spell_icon_chaos_bolt;
        public static Texture2D spell_icon_wibbly_woo;
        public static Texture2D spell_icon_chaos_will;
        public static Texture2D spell_icon_firebrand;
        public static Texture2D spell_icon_gust;
        public static Texture2D spell_icon_miasma;
        public static Texture2D spell_icon_global_current;
        public static Texture2D spell_icon_repulsion;
        public static Texture2D spell_icon_unstable_gust;
        public static Texture2D spell_icon_chain_burst;
        public static Texture2D spell_icon_unstable_strength;
        public static Texture2D spell_icon_flash_flame;
        public static Texture2D spell_icon_chain_lightning;
        public static Texture2D spell_icon_ice_sword;
        public static Texture2D spell_icon_white_lightning;
        public static Texture2D spell_icon_molten_hammer;
        public static Texture2D spell_icon_electrified_earth_ball;
        public static Texture2D spell_icon_variant_burn;
        public static Texture2D spell_icon_spirit_sorcerer;
        public static Texture2D spell_icon_whisking_winds;
        public static Texture2D spell_icon_wispy_wonder;
        public static Texture2D spell_icon_danger_zone;
        public static Texture2D spell_icon_steam_blast;
        public static Texture2D spell_icon_shifting_sands;
        public static Texture2D spell_icon_dark_manifestation;
        public static Texture2D spell_icon_shock_array;
        public static Texture2D spell_icon_rebound;
        public static Texture2D spell_icon_pyromaniac;
        public static Texture2D spell_icon_creation_shot;
        public static Texture2D spell_icon_light_brand;
        public static Texture2D spell_icon_grow;
        public static Texture2D spell_icon_elastic_sparkle;
        public static Texture2D spell_icon_banish;
        public static Texture2D spell_icon_crystal_sphere;
        public static Texture2D spell_icon_dark_crystal;
        public static Texture2D spell_icon_delta_spreader;
        public static Texture2D spell_icon_double_lightning;
        public static Texture2D spell_icon_fairy_flight;
        public static Texture2D spell_icon_growing_demise;
        public static Texture2D spell_icon_guided_stones;
        public static Texture2D spell_icon_hasty_glow;
        public static Texture2D spell_icon_lightning_spear;
        public static Texture2D spell_icon_lightwave;
        public static Texture2D spell_icon_lottery;
        public static Texture2D spell_icon_mighty_cross;
        public static Texture2D spell_icon_time_flux;
        public static Texture2D spell_icon_supernova;
        public static Texture2D spell_icon_power_shock;
        public static Texture2D spell_icon_projection;
        public static Texture2D spell_icon_reverberation;
        public static Texture2D spell_icon_shred;
        public static Texture2D spell_icon_tracer;
        public static Texture2D spell_icon_waterfall;
        public static Texture2D spell_icon_momentum_breeze;
        public static Texture2D spell_icon_enrage;
        public static Texture2D spell_icon_clarity;
        public static Texture2D spell_icon_total_recall;
        public static Texture2D spell_icon_mindlessness;
        public static Texture2D spell_icon_cataclysm;
        public static Texture2D spell_icon_dark_rift;
        public static Texture2D spell_icon_lights;
        public static Texture2D spell_icon_lights_nova;
        public static Texture2D spell_icon_bubble;
        public static Texture2D spell_icon_telebolt;
        public static Texture2D spell_icon_homeward_bound;
        public static Texture2D spell_icon_diamond_shock;
        public static Texture2D spell_icon_cardinal_transection;
        public static Texture2D spell_icon_divine_guidance;
        public static Texture2D spell_icon_current;
        public static Texture2D spell_icon_power_pack;
        public static Texture2D spell_icon_howl;
        public static Texture2D spell_icon_hex_blast;
        public static Texture2D spell_icon_entropic_teleport;
        public static Texture2D spell_icon_chaotic_putrefication;
        public static Texture2D spell_icon_disembolden;
        public static Texture2D spell_icon_consuming_gas;
        public static Texture2D spell_icon_sinister_bonds;
        public static Texture2D spell_icon_eddy_storm;
        public static Texture2D spell_icon_striker;
        public static Texture2D spell_icon_crowd_crasher;
        public static Texture2D spell_icon_implosion;
        public static Texture2D spell_icon_shock_devil;
        public static Texture2D spell_icon_holy_path;
        public static Texture2D spell_icon_magma_pit;
        public static Texture2D spell_icon_static_link;
        public static Texture2D spell_icon_freezing_rain;
        public static Texture2D spell_icon_infernal_core;
        public static Texture2D spell_icon_blowout;
        public static Texture2D spell_icon_flash_freeze;
        public static Texture2D spell_icon_reality_shift;
        public static Texture2D spell_icon_powerbolt;
        public static Texture2D spell_icon_tethered_lightning;
        public static Texture2D spell_icon_cowards_cast;
        public static Texture2D spell_icon_buster_bang;
        public static Texture2D spell_icon_crystal_shards;
        public static Texture2D spell_icon_forked_lightning;
        public static Texture2D spell_icon_parasite;
        public static Texture2D spell_icon_soul_steal;
        public static Texture2D spell_icon_unholy_devil;
        public static Texture2D spell_icon_drown;
        public static Texture2D spell_icon_power_well;
        public static Texture2D spell_icon_featherweight;
        public static Texture2D spell_icon_boon_transfusion;
        public static Texture2D spell_icon_curse_transfusion;
        public static Texture2D spell_icon_wild_forecast;
        public static Texture2D spell_icon_weaken_soul;
        public static Texture2D spell_icon_temporal_shift;
        public static Texture2D spell_icon_expansion;
        public static Texture2D spell_icon_compaction;
        public static Texture2D spell_icon_beacon;
        public static Texture2D spell_icon_pressure_blast;
        public static Texture2D spell_icon_paralyze;
        public static Texture2D spell_icon_volatile_storm;
        public static Texture2D spell_icon_prismatic_spray;
        public static Texture2D spell_icon_stone_devils;
        public static Texture2D spell_icon_phoenix_rain;
        public static Texture2D spell_icon_shadow_vortex;
        public static Texture2D spell_icon_mega_pressure;
        public static Texture2D spell_icon_red_lightning;
        public static Texture2D spell_icon_entanglement;
        public static Texture2D spell_icon_elemental_mine;
        public static Texture2D spell_icon_zappy_brain;
        public static Texture2D spell_icon_gravity_field;
        public static Texture2D spell_icon_zorphans_grasp;
        public static Texture2D spell_icon_speechlessness;
        public static Texture2D spell_icon_will_of_the_silent;
        public static Texture2D spell_icon_arcane_watchers;
        public static Texture2D spell_icon_rainy_brain;
        public static Texture2D spell_icon_arctic_creatures;
        public static Texture2D spell_icon_violent_storm;
        public static Texture2D spell_icon_shadow_bloom;
        public static Texture2D spell_icon_poisongedden;
        public static Texture2D spell_icon_meditate;
        public static Texture2D spell_icon_carapace;
        public static Texture2D spell_icon_mass_blaster;
        public static Texture2D spell_icon_agony;
        public static Texture2D spell_icon_degradation;
        public static Texture2D spell_icon_rumbling_earth;
        public static Texture2D spell_icon_fairy_ball;
        public static Texture2D spell_icon_wild_spirit;
        public static Texture2D spell_icon_hot_feet;
        public static Texture2D spell_icon_assurance;
        public static Texture2D spell_icon_allocate_defenses;
        public static Texture2D spell_icon_absorb;
        public static Texture2D spell_icon_traveller;
        public static Texture2D spell_icon_nerve_damage;
        /// <summary>
        /// Buff icon textures, 60 fields. The first block holds stat pairs named up/down or
        /// increase/decrease. Each pair is declared side by side, but the lowering member comes
        /// first in some pairs and second in others, so declaration order is no guide to a field's
        /// partner.
        /// </summary>
        public static Texture2D buff_icon_cooldown_decrease;
        public static Texture2D buff_icon_cooldown_increase;
        public static Texture2D buff_icon_movespeed_decrease;
        public static Texture2D buff_icon_movespeed_increase;
        public static Texture2D buff_icon_defense_down;
        public static Texture2D buff_icon_defense_up;
        public static Texture2D buff_icon_offense_down;
        public static Texture2D buff_icon_offense_up;
        public static Texture2D buff_icon_density_down;
        public static Texture2D buff_icon_density_up;
        public static Texture2D buff_icon_bullet_speed_down;
        public static Texture2D buff_icon_bullet_speed_up;
        public static Texture2D buff_icon_bullet_density_down;
        public static Texture2D buff_icon_bullet_density_up;
        public static Texture2D buff_icon_bullet_duration_up;
        public static Texture2D buff_icon_bullet_duration_down;
        public static Texture2D buff_icon_player_size_up;
        public static Texture2D buff_icon_player_size_down;
        public static Texture2D buff_icon_bullet_size_up;
        public static Texture2D buff_icon_bullet_size_down;
        public static Texture2D buff_icon_crit_chance_up;
        public static Texture2D buff_icon_crit_chance_down;
        public static Texture2D buff_icon_crit_damage_output_up;
        public static Texture2D buff_icon_crit_damage_output_down;
        public static Texture2D buff_icon_crit_damage_input_up;
        public static Texture2D buff_icon_crit_damage_input_down;
        /// <summary>
        /// Per-rune-element buffs: ten "up" fields here and ten "down" fields below, one per
        /// element, listed alphabetically from air to water. The rune texture groups further down
        /// list the same ten elements in another order (water, fire, air, earth, shock, mind,
        /// speed, dark, light, entropy), so match fields across groups by element name, not by
        /// position.
        /// </summary>
        public static Texture2D buff_icon_air_up;
        public static Texture2D buff_icon_dark_up;
        public static Texture2D buff_icon_earth_up;
        public static Texture2D buff_icon_entropy_up;
        public static Texture2D buff_icon_fire_up;
        public static Texture2D buff_icon_light_up;
        public static Texture2D buff_icon_mind_up;
        public static Texture2D buff_icon_shock_up;
        public static Texture2D buff_icon_speed_up;
        public static Texture2D buff_icon_water_up;
        public static Texture2D buff_icon_air_down;
        public static Texture2D buff_icon_dark_down;
        public static Texture2D buff_icon_earth_down;
        public static Texture2D buff_icon_entropy_down;
        public static Texture2D buff_icon_fire_down;
        public static Texture2D buff_icon_light_down;
        public static Texture2D buff_icon_mind_down;
        public static Texture2D buff_icon_shock_down;
        public static Texture2D buff_icon_speed_down;
        public static Texture2D buff_icon_water_down;
        /// <summary>
        /// This pair stands apart from the ten per-element pairs above. It is an up and a down with
        /// no element in the name.
        /// </summary>
        public static Texture2D buff_icon_multiple_runes_up;
        public static Texture2D buff_icon_multiple_runes_down;
        /// <summary>
        /// Single-state icons with no up/down partner. Each is read from BuffIcons under a name
        /// equal to or close to its field suffix.
        /// </summary>
        public static Texture2D buff_icon_berserk;
        public static Texture2D buff_icon_stunned;
        public static Texture2D buff_icon_biteproof;
        public static Texture2D buff_icon_fizzle;
        public static Texture2D buff_icon_sleep;
        public static Texture2D buff_icon_phased;
        public static Texture2D buff_icon_confused;
        /// <summary>
        /// The one buff icon loaded from a nested folder, BuffIcons/specific, rather than directly
        /// from BuffIcons.
        /// </summary>
        public static Texture2D buff_icon_lightboss2;
        /// <summary>
        /// The four _dot icons, for water, dark, fire and air. The other six rune elements have no
        /// _dot field in this class.
        /// </summary>
        public static Texture2D buff_icon_water_dot;
        public static Texture2D buff_icon_dark_dot;
        public static Texture2D buff_icon_fire_dot;
        public static Texture2D buff_icon_air_dot;
        /// <summary>
        /// Fifteen map tiles, one for each non-empty combination of the digits 1 to 4, with the
        /// digits in ascending order: four singles, six pairs, four triples and 1234 (4 + 6 + 4 + 1
        /// = 15). No field exists for the empty combination, so code that picks a tile from a set
        /// of digits needs its own case for none. Each digit string matches the asset suffix in
        /// Load; for example, map_exit_134 reads UI/Map/exits_134.
        /// </summary>
        public static Texture2D map_exit_1;
        public static Texture2D map_exit_12;
        public static Texture2D map_exit_123;
        public static Texture2D map_exit_1234;
        public static Texture2D map_exit_124;
        public static Texture2D map_exit_13;
        public static Texture2D map_exit_134;
        public static Texture2D map_exit_14;
        public static Texture2D map_exit_2;
        public static Texture2D map_exit_23;
        public static Texture2D map_exit_234;
        public static Texture2D map_exit_24;
        public static Texture2D map_exit_3;
        public static Texture2D map_exit_34;
        public static Texture2D map_exit_4;
        /// <summary>
        /// Two standalone UI textures that Load assigns together with the map tiles. They come
        /// straight from the UI folder, not from UI/Map.
        /// </summary>
        public static Texture2D stairs;
        public static Texture2D health_icon;
        /// <summary>
        /// Nineteen race textures. Each is read from Character/Races under the same name as its
        /// field suffix; for example, race_serpentfolk reads Character/Races/serpentfolk.
        /// </summary>
        public static Texture2D race_human;
        public static Texture2D race_goblin;
        public static Texture2D race_elf;
        public static Texture2D race_orc;
        public static Texture2D race_golem;
        public static Texture2D race_demon;
        public static Texture2D race_dryad;
        public static Texture2D race_genie;
        public static Texture2D race_centaur;
        public static Texture2D race_efreet;
        public static Texture2D race_fairy;
        public static Texture2D race_shade;
        public static Texture2D race_wisp;
        public static Texture2D race_spirit;
        public static Texture2D race_dwarf;
        public static Texture2D race_gnome;
        public static Texture2D race_vampire;
        public static Texture2D race_chimera;
        public static Texture2D race_serpentfolk;
        /// <summary>
        /// Twenty-seven class textures: twelve single-word classes from fighter to warlock,
        /// fourteen fields named class_&lt;base&gt;_&lt;sub&gt; (three each for fighter, mummy,
        /// thief and wizard, two for assassin), and this class_ghost_assassin, whose name puts the
        /// qualifier first. All of them come from Character/Classes.
        /// </summary>
        public static Texture2D class_ghost_assassin;
        public static Texture2D class_fighter;
        public static Texture2D class_mummy;
        public static Texture2D class_thief;
        public static Texture2D class_assassin;
        public static Texture2D class_wizard;
        public static Texture2D class_seer;
        public static Texture2D class_necromancer;
        public static Texture2D class_mystic;
        public static Texture2D class_priest;
        public static Texture2D class_cultist;
        public static Texture2D class_magician;
        public static Texture2D class_warlock;
        public static Texture2D class_fighter_barbarian;
        public static Texture2D class_fighter_duelist;
        public static Texture2D class_fighter_soldier;
        public static Texture2D class_assassin_deific;
        public static Texture2D class_assassin_hitman;
        public static Texture2D class_mummy_martyr;
        public static Texture2D class_mummy_ancient;
        public static Texture2D class_mummy_swamp;
        public static Texture2D class_thief_bard;
        public static Texture2D class_thief_cutpurse;
        public static Texture2D class_thief_highwayman;
        public static Texture2D class_wizard_wildmagus;
        public static Texture2D class_wizard_archmagus;
        public static Texture2D class_wizard_roguemagus;
        /// <summary>
        /// Eleven trait icons. Each is read from TraitIcons under exactly its field name, so
        /// trait_toughen reads TraitIcons/trait_toughen.
        /// </summary>
        public static Texture2D trait_elemental_mastery;
        public static Texture2D trait_primal_mastery;
        public static Texture2D trait_astral_mastery;
        public static Texture2D trait_alacrity_mastery;
        public static Texture2D trait_mental_mastery;
        public static Texture2D trait_precise_movements;
        public static Texture2D trait_armor_piercing;
        public static Texture2D trait_toughen;
        public static Texture2D trait_exterminator;
        public static Texture2D trait_rune_infusion;
        public static Texture2D trait_excess_energy;
        /// <summary>
        /// One achievement icon and one scroll texture, loaded from two different folders
        /// (AchievementIcons and UI/Achievements).
        /// </summary>
        public static Texture2D achievement_icon_firsttimer;
        public static Texture2D achievement_scroll;
        /// <summary>
        /// The only challenge icon field in the class, read from the ChallengeIcons folder.
        /// </summary>
        public static Texture2D challenge_icon_test;
        /// <summary>
        /// Three rune groups of ten, each listing the elements in the same order: full-size runes,
        /// mini runes and _plus runes. Each group comes from its own folder under UI, so an element
        /// that has a field in one group has one in all three, and adding an element means three
        /// fields and three loads.
        /// </summary>
        public static Texture2D rune_water;
        public static Texture2D rune_fire;
        public static Texture2D rune_air;
        public static Texture2D rune_earth;
        public static Texture2D rune_shock;
        public static Texture2D rune_mind;
        public static Texture2D rune_speed;
        public static Texture2D rune_dark;
        public static Texture2D rune_light;
        public static Texture2D rune_entropy;
        public static Texture2D mini_rune_water;
        public static Texture2D mini_rune_fire;
        public static Texture2D mini_rune_air;
        public static Texture2D mini_rune_earth;
        public static Texture2D mini_rune_shock;
        public static Texture2D mini_rune_mind;
        public static Texture2D mini_rune_speed;
        public static Texture2D mini_rune_dark;
        public static Texture2D mini_rune_light;
        public static Texture2D mini_rune_entropy;
        public static Texture2D rune_water_plus;
        public static Texture2D rune_fire_plus;
        public static Texture2D rune_air_plus;
        public static Texture2D rune_earth_plus;
        public static Texture2D rune_shock_plus;
        public static Texture2D rune_mind_plus;
        public static Texture2D rune_speed_plus;
        public static Texture2D rune_dark_plus;
        public static Texture2D rune_light_plus;
        public static Texture2D rune_entropy_plus;
        /// <summary>
        /// Twelve event pickup textures. Each is read from "UI/Event Icons" under exactly its field
        /// name.
        /// </summary>
        public static Texture2D event_stasis_pickup;
        public static Texture2D event_hit_list_pickup;
        public static Texture2D event_magic_wrangler_pickup;
        public static Texture2D event_escort_pickup;
        public static Texture2D event_surprise_assault_pickup;
        public static Texture2D event_portal_protector_pickup;
        public static Texture2D event_spawning_pits_pickup;
        public static Texture2D event_shrinkify_pickup;
        public static Texture2D event_living_statues_pickup;
        public static Texture2D event_eruption_pickup;
        public static Texture2D event_memory_pickup;
        public static Texture2D event_arena_pickup;
        /// <summary>
        /// Twenty-seven UI textures. Most come from UI and its subfolders, but UI_gradient comes
        /// from backgrounds and the two cursor fields come from Common, so the UI_ prefix says
        /// nothing about where the asset lives.
        /// </summary>
        public static Texture2D UI_bar_fill;
        public static Texture2D UI_bar_border;
        public static Texture2D UI_white_pixel;
        public static Texture2D UI_boss_health_backer;
        public static Texture2D UI_gradient;
        public static Texture2D UI_challenge_locked;
        public static Texture2D UI_challenge_completed;
        public static Texture2D UI_sideways_arrow;
        public static Texture2D UI_room_buff_icon;
        public static Texture2D UI_cursor;
        public static Texture2D UI_cursor_subtarget;
        public static Texture2D UI_combiner_double;
        public static Texture2D UI_combiner_triple;
        public static Texture2D UI_cell;
        public static Texture2D UI_question_mark;
        public static Texture2D UI_menu_scroll;
        public static Texture2D UI_HUD;
        public static Texture2D UI_map_event_room;
        public static Texture2D UI_silence_spellicon;
        public static Texture2D UI_locked;
        public static Texture2D UI_hurt_overlay;
        public static Texture2D UI_menu_highlight;
        public static Texture2D UI_menu_highlight_rect;
        public static Texture2D UI_runers_logo;
        public static Texture2D UI_popup_underlay;
        public static Texture2D UI_panel_border;
        public static Texture2D UI_panel_background;
        /// <summary>
        /// Three pattern textures, read from the Materials folder, the same folder as
        /// default_error.
        /// </summary>
        public static Texture2D pattern_waves;
        public static Texture2D pattern_brimstone;
        public static Texture2D pattern_rock;





        /// <summary>
        /// Fills every field above, then initializes the libraries, reading all assets through
        /// sm.Content. It returns nothing, so success just means it did not throw. sm must be
        /// non-null, or the first statement throws NullReferenceException before any field changes.
        /// In XNA and MonoGame the content manager needs a graphics device service to create
        /// textures, so call this only after the game's graphics are set up. If any load throws,
        /// for example ContentLoadException for a missing asset, earlier fields keep their new
        /// values, later ones keep their old values (null on a first run), and no library
        /// initializer runs.
        /// </summary>
        public static void Load(ScreenManager sm)
        {
            // ContentManager.Load caches by asset name. Calling this method again on the same
            // manager, without unloading it, returns the instances already loaded instead of
            // reading the files again. The manager owns these textures: ContentManager.Unload
            // disposes them, and every field then refers to a disposed texture until Load runs
            // again. Disposing a field directly leaves the manager's cache holding that disposed
            // object, and the next load of the same name returns it.
            default_error = sm.Content.Load<Texture2D>("Materials/squares");
            //Fonts
            default_font= sm.Content.Load<SpriteFont>("Fonts/defaultFont");

            //Texture Data
            //SpellIcons
            spell_icon_Kindle = sm.Content.Load<Texture2D>("SpellIcons/Kindle_icon");
            // Asset names are paths relative to the content manager's root directory, without a
            // file extension, and must match the built asset. The literal is the only link between
            // a field and its file, and the two names often differ. For example,
            // spell_icon_magicmissile reads SpellIcons/magic_missile_icon and spell_icon_airwave
            // reads SpellIcons/air_wave_icon, so locate an asset by its literal, not by its field
            // name.
            spell_icon_icebolt = sm.Content.Load<Texture2D>("SpellIcons/icebolt_icon");
            spell_icon_magicmissile = sm.Content.Load<Texture2D>("SpellIcons/magic_missile_icon");
            spell_icon_elementalhelix = sm.Content.Load<Texture2D>("SpellIcons/elemental_helix_icon");
            spell_icon_corruption = sm.Content.Load<Texture2D>("SpellIcons/corruption_icon");
            spell_icon_spark = sm.Content.Load<Texture2D>("SpellIcons/spark_icon");
            spell_icon_droplet = sm.Content.Load<Texture2D>("SpellIcons/droplet_icon");
            spell_icon_kineticbolt = sm.Content.Load<Texture2D>("SpellIcons/kinetic_bolt_icon");
            spell_icon_flamedevil = sm.Content.Load<Texture2D>("SpellIcons/flame_devil_icon");
            spell_icon_burst_dash = sm.Content.Load<Texture2D>("SpellIcons/burst_dash_icon");
            spell_icon_airwave = sm.Content.Load<Texture2D>("SpellIcons/air_wave_icon");
            spell_icon_splash = sm.Content.Load<Texture2D>("SpellIcons/splash_icon");
            spell_icon_scarlet_salvo = sm.Content.Load<Texture2D>("SpellIcons/scarlet_salvo_icon");
            // Each assignment in these texture sections reads only sm.Content and a string
            // literal, and none reads another field. Their order can therefore differ from the
            // declaration order, as with these two lines, without any effect on the result.
            spell_icon_darkbow = sm.Content.Load<Texture2D>("SpellIcons/darkbow_icon");
            spell_icon_hail = sm.Content.Load<Texture2D>("SpellIcons/hail_icon");
            spell_icon_dark_calling = sm.Content.Load<Texture2D>("SpellIcons/dark_calling_icon");
            spell_icon_light_sphere = sm.Content.Load<Texture2D>("SpellIcons/light_sphere_icon");
            spell_icon_biting_echoes = sm.Content.Load<Texture2D>("SpellIcons/biting_echoes_icon");
            spell_icon_cull = sm.Content.Load<Texture2D>("SpellIcons/cull_icon");
            // Several asset names in this block contain an apostrophe that the field name drops.
            // The literal has to keep it, because the asset name is matched as written.
            spell_icon_selenas_illusion = sm.Content.Load<Texture2D>("SpellIcons/selena's_illusion_icon");
            spell_icon_sand_spray = sm.Content.Load<Texture2D>("SpellIcons/sand_spray_icon");
            spell_icon_torture = sm.Content.Load<Texture2D>("SpellIcons/torture_icon");
            spell_icon_volcano = sm.Content.Load<Texture2D>("SpellIcons/volcano_icon");
            spell_icon_petrify = sm.Content.Load<Texture2D>("SpellIcons/petrify_icon");
            spell_icon_lullaby = sm.Content.Load<Texture2D>("SpellIcons/lullaby_icon");
            spell_icon_starstream = sm.Content.Load<Texture2D>("SpellIcons/starstream_icon");
            spell_icon_sandstorm = sm.Content.Load<Texture2D>("SpellIcons/sandstorm_icon");
            spell_icon_magma_lazer = sm.Content.Load<Texture2D>("SpellIcons/magma_lazer_icon");
            spell_icon_remnants = sm.Content.Load<Texture2D>("SpellIcons/remnants_icon");
            spell_icon_gaias_protection = sm.Content.Load<Texture2D>("SpellIcons/gaia's_protection_icon");
            spell_icon_aqua_devils = sm.Content.Load<Texture2D>("SpellIcons/aqua_devils_icon");
            spell_icon_prismatic_devil = sm.Content.Load<Texture2D>("SpellIcons/prismatic_devil_icon");
            spell_icon_static_arrow = sm.Content.Load<Texture2D>("SpellIcons/static_arrow_icon");
            spell_icon_tranquil_twigs = sm.Content.Load<Texture2D>("SpellIcons/tranquil_twigs_icon");
            spell_icon_ice_trail = sm.Content.Load<Texture2D>("SpellIcons/ice_trail_icon");
            spell_icon_vacuum = sm.Content.Load<Texture2D>("SpellIcons/vacuum_icon");
            spell_icon_pusher = sm.Content.Load<Texture2D>("SpellIcons/pusher_icon");
            spell_icon_air_field = sm.Content.Load<Texture2D>("SpellIcons/air_field_icon");
            spell_icon_jinxies_mastery = sm.Content.Load<Texture2D>("SpellIcons/jinxie's_mastery_icon");
            spell_icon_master = sm.Content.Load<Texture2D>("SpellIcons/master_icon");
            spell_icon_root = sm.Content.Load<Texture2D>("SpellIcons/root_icon");
            spell_icon_taze = sm.Content.Load<Texture2D>("SpellIcons/taze_icon");
            spell_icon_quest = sm.Content.Load<Texture2D>("SpellIcons/quest_icon");
            spell_icon_flow = sm.Content.Load<Texture2D>("SpellIcons/flow_icon");
            spell_icon_wish = sm.Content.Load<Texture2D>("SpellIcons/wish_icon");
            spell_icon_knife = sm.Content.Load<Texture2D>("SpellIcons/knife_icon");
            spell_icon_pike_dance = sm.Content.Load<Texture2D>("SpellIcons/pike_dance_icon");
            spell_icon_hellfire_enchantment = sm.Content.Load<Texture2D>("SpellIcons/hellfire_enchantment_icon");
            spell_icon_elemental_trident = sm.Content.Load<Texture2D>("SpellIcons/elemental_trident_icon");
            spell_icon_black_wind = sm.Content.Load<Texture2D>("SpellIcons/black_wind_icon");
            spell_icon_mirroring_bullet = sm.Content.Load<Texture2D>("SpellIcons/mirroring_bullet_icon");
            spell_icon_fleeting_fortune = sm.Content.Load<Texture2D>("SpellIcons/fleeting_fortune_icon");
            spell_icon_liquid_fire = sm.Content.Load<Texture2D>("SpellIcons/liquid_fire_icon");
            spell_icon_bouncing_boulder = sm.Content.Load<Texture2D>("SpellIcons/bouncing_boulder_icon");
            spell_icon_remote_devils = sm.Content.Load<Texture2D>("SpellIcons/remote_devils_icon");
            spell_icon_glacial_wall = sm.Content.Load<Texture2D>("SpellIcons/glacial_wall_icon");
            spell_icon_oil_spill = sm.Content.Load<Texture2D>("SpellIcons/oil_spill_icon");
            // The asset name here splits a word that the field name keeps whole (mud_slide against
            // mudslide), another case where the field name does not predict the path.
            spell_icon_mudslide = sm.Content.Load<Texture2D>("SpellIcons/mud_slide_icon");
            spell_icon_eager_assault = sm.Content.Load<Texture2D>("SpellIcons/eager_assault_icon");
            spell_icon_vispers_offering = sm.Content.Load<Texture2D>("SpellIcons/visper's_offering_icon");
            spell_icon_wandering_spirit = sm.Content.Load<Texture2D>("SpellIcons/wandering_spirit_icon");
            spell_icon_electron_shift = sm.Content.Load<Texture2D>("SpellIcons/electron_shift_icon");
            spell_icon_knarksons_shock_jabs = sm.Content.Load<Texture2D>("SpellIcons/knarkson's_shock_jabs_icon");
            spell_icon_chaos_slumber = sm.Content.Load<Texture2D>("SpellIcons/chaos_slumber_icon");
            spell_icon_bungee = sm.Content.Load<Texture2D>("SpellIcons/bungee_icon");
            spell_icon_fusion = sm.Content.Load<Texture2D>("SpellIcons/fusion_icon");
            spell_icon_reactive_pillar = sm.Content.Load<Texture2D>("SpellIcons/reactive_pillar_icon");
            spell_icon_nacreouss_clouds = sm.Content.Load<Texture2D>("SpellIcons/nacreous's_clouds_icon");
            spell_icon_magma_mite = sm.Content.Load<Texture2D>("SpellIcons/magma_mite_icon");
            spell_icon_soul_breach = sm.Content.Load<Texture2D>("SpellIcons/soul_breach_icon");
            spell_icon_thorn_bush = sm.Content.Load<Texture2D>("SpellIcons/thorn_bush_icon");
            spell_icon_hartings_radiance_icon = sm.Content.Load<Texture2D>("SpellIcons/harting's_radiance_icon");
            spell_icon_brimstone = sm.Content.Load<Texture2D>("SpellIcons/brimstone_icon");
            spell_icon_brittle_boulder = sm.Content.Load<Texture2D>("SpellIcons/brittle_boulder_icon");
            spell_icon_obsidian_cloud = sm.Content.Load<Texture2D>("SpellIcons/obsidian_cloud_icon");
            spell_icon_mad_lightning = sm.Content.Load<Texture2D>("SpellIcons/mad_lightning_icon");
            spell_icon_poltergeist = sm.Content.Load<Texture2D>("SpellIcons/poltergeist_icon");
            spell_icon_amethyst_guardian = sm.Content.Load<Texture2D>("SpellIcons/amethyst_guardian_icon");
            spell_icon_waves_of_dischord = sm.Content.Load<Texture2D>("SpellIcons/waves_of_dischord_icon");
            spell_icon_combustion_zone = sm.Content.Load<Texture2D>("SpellIcons/combustion_zone_icon");
            spell_icon_karins_whirlpool = sm.Content.Load<Texture2D>("SpellIcons/karin's_whirlpool_icon");
            spell_icon_dark_scythe = sm.Content.Load<Texture2D>("SpellIcons/dark_scythe_icon");
            spell_icon_mind_sap = sm.Content.Load<Texture2D>("SpellIcons/mind_sap_icon");
            spell_icon_burning_heart = sm.Content.Load<Texture2D>("SpellIcons/burning_heart_icon");
            spell_icon_force_pulse = sm.Content.Load<Texture2D>("SpellIcons/force_pulse_icon");
            spell_icon_dinixias_stars = sm.Content.Load<Texture2D>("SpellIcons/dinixia's_stars_icon");
            spell_icon_cloak_of_shadows = sm.Content.Load<Texture2D>("SpellIcons/cloak_of_shadows_icon");
            spell_icon_force_ballista = sm.Content.Load<Texture2D>("SpellIcons/force_ballista_icon");
            spell_icon_hyperbolic_photon = sm.Content.Load<Texture2D>("SpellIcons/hyperbolic_photon_icon");
            spell_icon_molten_lake = sm.Content.Load<Texture2D>("SpellIcons/molten_lake_icon");
            spell_icon_expulsion = sm.Content.Load<Texture2D>("SpellIcons/expulsion_icon");
            spell_icon_flash_chill = sm.Content.Load<Texture2D>("SpellIcons/flash_chill_icon");
            spell_icon_adapt = sm.Content.Load<Texture2D>("SpellIcons/adapt_icon");
            spell_icon_flamethrower = sm.Content.Load<Texture2D>("SpellIcons/flamethrower_icon");
            spell_icon_chakram_sweep = sm.Content.Load<Texture2D>("SpellIcons/chakram_sweep_icon");
            spell_icon_mind_spike = sm.Content.Load<Texture2D>("SpellIcons/mind_spike_icon");
            spell_icon_the_grudge = sm.Content.Load<Texture2D>("SpellIcons/the_grudge_icon");
            spell_icon_temporal_repeater = sm.Content.Load<Texture2D>("SpellIcons/temporal_repeater_icon");
            spell_icon_sprint = sm.Content.Load<Texture2D>("SpellIcons/sprint_icon");
            spell_icon_dust_drone = sm.Content.Load<Texture2D>("SpellIcons/dust_drone_icon");
            spell_icon_contagion = sm.Content.Load<Texture2D>("SpellIcons/contagion_icon");
            spell_icon_ice_storm = sm.Content.Load<Texture2D>("SpellIcons/ice_storm_icon");
            spell_icon_rip_current = sm.Content.Load<Texture2D>("SpellIcons/rip_current_icon");
            spell_icon_earth_spike = sm.Content.Load<Texture2D>("SpellIcons/earth_spike_icon");
            spell_icon_fortify = sm.Content.Load<Texture2D>("SpellIcons/fortify_icon");
            spell_icon_fractals = sm.Content.Load<Texture2D>("SpellIcons/fractals_icon");
            spell_icon_stone = sm.Content.Load<Texture2D>("SpellIcons/stone_icon");
            spell_icon_eminating_heat = sm.Content.Load<Texture2D>("SpellIcons/eminating_heat_icon");
            spell_icon_teleport = sm.Content.Load<Texture2D>("SpellIcons/teleport_icon");
            spell_icon_divergent_catalyst = sm.Content.Load<Texture2D>("SpellIcons/divergent_catalyst_icon");
            spell_icon_saplings = sm.Content.Load<Texture2D>("SpellIcons/saplings_icon");
            spell_icon_ball_and_chain = sm.Content.Load<Texture2D>("SpellIcons/ball_and_chain_icon");
            spell_icon_fatal_attraction = sm.Content.Load<Texture2D>("SpellIcons/fatal_attraction_icon");
            spell_icon_time_bubble = sm.Content.Load<Texture2D>("SpellIcons/time_bubble_icon");
            spell_icon_wind_beam = sm.Content.Load<Texture2D>("SpellIcons/wind_beam_icon");
            spell_icon_norlanor_acid_cone = sm.Content.Load<Texture2D>("SpellIcons/nuster's_acid_cone_icon");
            spell_icon_norlanor_surprise = sm.Content.Load<Texture2D>("SpellIcons/nuster's_surprise_icon");
            spell_icon_flicker = sm.Content.Load<Texture2D>("SpellIcons/flicker_icon");
            spell_icon_mystic_devil = sm.Content.Load<Texture2D>("SpellIcons/mystic_devil_icon");
            spell_icon_delay_decay = sm.Content.Load<Texture2D>("SpellIcons/delay_decay_icon");
            spell_icon_pacifism = sm.Content.Load<Texture2D>("SpellIcons/pacifism_icon");
            spell_icon_geocurse = sm.Content.Load<Texture2D>("SpellIcons/geocurse_icon");
            spell_icon_quake = sm.Content.Load<Texture2D>("SpellIcons/quake_icon");
            spell_icon_blazing_dash = sm.Content.Load<Texture2D>("SpellIcons/blazing_dash_icon");
            spell_icon_mini_meteor = sm.Content.Load<Texture2D>("SpellIcons/mini_meteor_icon");
            spell_icon_bolterang = sm.Content.Load<Texture2D>("SpellIcons/bolterang_icon");
            spell_icon_pin = sm.Content.Load<Texture2D>("SpellIcons/pin_icon");
            spell_icon_rain = sm.Content.Load<Texture2D>("SpellIcons/rain_icon");
            spell_icon_wandering_flames = sm.Content.Load<Texture2D>("SpellIcons/wandering_flames_icon");
            spell_icon_penitence = sm.Content.Load<Texture2D>("SpellIcons/penitence_icon");
            spell_icon_phase_missiles = sm.Content.Load<Texture2D>("SpellIcons/phase_missiles_icon");
            spell_icon_slow_burn = sm.Content.Load<Texture2D>("SpellIcons/slow_burn_icon");
            spell_icon_particle_spray = sm.Content.Load<Texture2D>("SpellIcons/particle_spray_icon");
            spell_icon_dark_front = sm.Content.Load<Texture2D>("SpellIcons/dark_front_icon");
            spell_icon_solar_charge = sm.Content.Load<Texture2D>("SpellIcons/solar_charge_icon");
            spell_icon_wind_aura = sm.Content.Load<Texture2D>("SpellIcons/wind_aura_icon");
            spell_icon_singularity = sm.Content.Load<Texture2D>("SpellIcons/singularity_icon");
            spell_icon_void_beast = sm.Content.Load<Texture2D>("SpellIcons/void_beast_icon");
            spell_icon_cosmic_star = sm.Content.Load<Texture2D>("SpellIcons/cosmic_star_icon");
            spell_icon_shadow_gate = sm.Content.Load<Texture2D>("SpellIcons/shadow_gate_icon");
            spell_icon_chaos_bolt = sm.Content.Load<Texture2D>("SpellIcons/chaos_bolt_icon");
            spell_icon_wibbly_woo = sm.Content.Load<Texture2D>("SpellIcons/wibbly_woo_icon");
            spell_icon_chaos_will = sm.Content.Load<Texture2D>("SpellIcons/chaos_will_icon");
            spell_icon_firebrand = sm.Content.Load<Texture2D>("SpellIcons/firebrand_icon");
            spell_icon_gust = sm.Content.Load<Texture2D>("SpellIcons/gust_icon");
            spell_icon_miasma = sm.Content.Load<Texture2D>("SpellIcons/miasma_icon");
            spell_icon_global_current = sm.Content.Load<Texture2D>("SpellIcons/global_current_icon");
            spell_icon_repulsion = sm.Content.Load<Texture2D>("SpellIcons/repulsion_icon");
            spell_icon_unstable_gust = sm.Content.Load<Texture2D>("SpellIcons/unstable_gust_icon");
            spell_icon_chain_burst = sm.Content.Load<Texture2D>("SpellIcons/chain_burst_icon");
            spell_icon_unstable_strength = sm.Content.Load<Texture2D>("SpellIcons/unstable_strength_icon");
            spell_icon_flash_flame = sm.Content.Load<Texture2D>("SpellIcons/flash_flame_icon");
            spell_icon_chain_lightning = sm.Content.Load<Texture2D>("SpellIcons/chain_lightning_icon");
            spell_icon_molten_hammer = sm.Content.Load<Texture2D>("SpellIcons/molten_hammer_icon");
            spell_icon_electrified_earth_ball = sm.Content.Load<Texture2D>("SpellIcons/electrified_earth_ball_icon");
            spell_icon_ice_sword = sm.Content.Load<Texture2D>("SpellIcons/ice_sword_icon");
            spell_icon_white_lightning = sm.Content.Load<Texture2D>("SpellIcons/white_lightning_icon");
            spell_icon_variant_burn = sm.Content.Load<Texture2D>("SpellIcons/variant_burn_icon");
            spell_icon_spirit_sorcerer = sm.Content.Load<Texture2D>("SpellIcons/spirit_sorcerer_icon");
            spell_icon_whisking_winds = sm.Content.Load<Texture2D>("SpellIcons/whisking_winds_icon");
            spell_icon_wispy_wonder = sm.Content.Load<Texture2D>("SpellIcons/wispy_wonder_icon");
            spell_icon_danger_zone = sm.Content.Load<Texture2D>("SpellIcons/danger_zone_icon");
            spell_icon_steam_blast = sm.Content.Load<Texture2D>("SpellIcons/steam_blast_icon");
            spell_icon_shifting_sands = sm.Content.Load<Texture2D>("SpellIcons/shifting_sands_icon");
            spell_icon_dark_manifestation = sm.Content.Load<Texture2D>("SpellIcons/dark_manifestation_icon");
            spell_icon_shock_array = sm.Content.Load<Texture2D>("SpellIcons/shock_array_icon");
            spell_icon_rebound = sm.Content.Load<Texture2D>("SpellIcons/rebound_icon");
            spell_icon_pyromaniac = sm.Content.Load<Texture2D>("SpellIcons/pyromaniac_icon");
            spell_icon_creation_shot = sm.Content.Load<Texture2D>("SpellIcons/creation_shot_icon");
            spell_icon_light_brand = sm.Content.Load<Texture2D>("SpellIcons/light_snare_icon");
            spell_icon_grow = sm.Content.Load<Texture2D>("SpellIcons/grow_icon");
            spell_icon_elastic_sparkle = sm.Content.Load<Texture2D>("SpellIcons/elastic_sparkle_icon");
            spell_icon_banish = sm.Content.Load<Texture2D>("SpellIcons/banish_icon");
            spell_icon_crystal_sphere = sm.Content.Load<Texture2D>("SpellIcons/crystal_sphere_icon");
            // A new spell icon takes two edits, a field declaration and an assignment in this
            // block. A field that is declared but never assigned simply stays null at run time,
            // and nothing in this class detects that.
            spell_icon_dark_crystal = sm.Content.Load<Texture2D>("SpellIcons/dark_crystal_icon");
            spell_icon_delta_spreader = sm.Content.Load<Texture2D>("SpellIcons/delta_spreader_icon");
            spell_icon_double_lightning = sm.Content.Load<Texture2D>("SpellIcons/double_lightning_icon");
            spell_icon_fairy_flight = sm.Content.Load<Texture2D>("SpellIcons/fairy_flight_icon");
            spell_icon_growing_demise = sm.Content.Load<Texture2D>("SpellIcons/growing_demise_icon");
            spell_icon_guided_stones = sm.Content.Load<Texture2D>("SpellIcons/guided_stones_icon");
            spell_icon_hasty_glow = sm.Content.Load<Texture2D>("SpellIcons/hasty_glow_icon");
            spell_icon_lightning_spear = sm.Content.Load<Texture2D>("SpellIcons/lightning_spear_icon");
            spell_icon_lightwave = sm.Content.Load<Texture2D>("SpellIcons/lightwave_icon");
            spell_icon_lottery = sm.Content.Load<Texture2D>("SpellIcons/lottery_icon");
            spell_icon_mighty_cross = sm.Content.Load<Texture2D>("SpellIcons/mighty_cross_icon");
            spell_icon_time_flux = sm.Content.Load<Texture2D>("SpellIcons/time_flux_icon");
            spell_icon_supernova = sm.Content.Load<Texture2D>("SpellIcons/supernova_icon");
            spell_icon_power_shock = sm.Content.Load<Texture2D>("SpellIcons/power_shock_icon");
            spell_icon_projection = sm.Content.Load<Texture2D>("SpellIcons/projection_icon");
            spell_icon_reverberation = sm.Content.Load<Texture2D>("SpellIcons/reverberation_icon");
            spell_icon_shred = sm.Content.Load<Texture2D>("SpellIcons/shred_icon");
            spell_icon_tracer = sm.Content.Load<Texture2D>("SpellIcons/tracer_icon");
            spell_icon_waterfall = sm.Content.Load<Texture2D>("SpellIcons/waterfall_icon");
            spell_icon_momentum_breeze = sm.Content.Load<Texture2D>("SpellIcons/momentum_breeze_icon");
            spell_icon_enrage = sm.Content.Load<Texture2D>("SpellIcons/enrage_icon");
            spell_icon_clarity = sm.Content.Load<Texture2D>("SpellIcons/clarity_icon");
            spell_icon_total_recall = sm.Content.Load<Texture2D>("SpellIcons/total_recall_icon");
            spell_icon_mindlessness = sm.Content.Load<Texture2D>("SpellIcons/mindlessness_icon");
            spell_icon_cataclysm = sm.Content.Load<Texture2D>("SpellIcons/cataclysm_icon");
            spell_icon_dark_rift = sm.Content.Load<Texture2D>("SpellIcons/dark_rift_icon");
            spell_icon_lights = sm.Content.Load<Texture2D>("SpellIcons/lights_icon");
            spell_icon_lights_nova = sm.Content.Load<Texture2D>("SpellIcons/lights_nova_icon");
            spell_icon_bubble = sm.Content.Load<Texture2D>("SpellIcons/bubble_icon");
            spell_icon_telebolt = sm.Content.Load<Texture2D>("SpellIcons/telebolt_icon");
            spell_icon_homeward_bound = sm.Content.Load<Texture2D>("SpellIcons/homeward_bound_icon");
            spell_icon_diamond_shock = sm.Content.Load<Texture2D>("SpellIcons/diamond_shock_icon");
            spell_icon_cardinal_transection = sm.Content.Load<Texture2D>("SpellIcons/cardinal_transection_icon");
            spell_icon_divine_guidance = sm.Content.Load<Texture2D>("SpellIcons/divine_guidance_icon");
            spell_icon_current = sm.Content.Load<Texture2D>("SpellIcons/current_icon");
            spell_icon_power_pack = sm.Content.Load<Texture2D>("SpellIcons/power_pack_icon");
            spell_icon_howl = sm.Content.Load<Texture2D>("SpellIcons/howl_icon");
            spell_icon_hex_blast = sm.Content.Load<Texture2D>("SpellIcons/hex_blast_icon");
            spell_icon_entropic_teleport = sm.Content.Load<Texture2D>("SpellIcons/entropic_teleport_icon");
            spell_icon_chaotic_putrefication = sm.Content.Load<Texture2D>("SpellIcons/chaotic_putrefication_icon");
            spell_icon_disembolden = sm.Content.Load<Texture2D>("SpellIcons/disembolden_icon");
            spell_icon_consuming_gas = sm.Content.Load<Texture2D>("SpellIcons/consuming_gas_icon");
            spell_icon_sinister_bonds = sm.Content.Load<Texture2D>("SpellIcons/sinister_bonds_icon");
            spell_icon_eddy_storm = sm.Content.Load<Texture2D>("SpellIcons/eddy_storm_icon");
            spell_icon_striker = sm.Content.Load<Texture2D>("SpellIcons/striker_icon");
            spell_icon_crowd_crasher = sm.Content.Load<Texture2D>("SpellIcons/crowd_crasher_icon");
            spell_icon_implosion = sm.Content.Load<Texture2D>("SpellIcons/implosion_icon");
            spell_icon_shock_devil = sm.Content.Load<Texture2D>("SpellIcons/shock_devil_icon");
            spell_icon_holy_path = sm.Content.Load<Texture2D>("SpellIcons/holy_path_icon");
            spell_icon_magma_pit = sm.Content.Load<Texture2D>("SpellIcons/magma_pit_icon");
            spell_icon_static_link = sm.Content.Load<Texture2D>("SpellIcons/static_link_icon");
            spell_icon_freezing_rain = sm.Content.Load<Texture2D>("SpellIcons/freezing_rain_icon");
            spell_icon_infernal_core = sm.Content.Load<Texture2D>("SpellIcons/infernal_core_icon");
            spell_icon_blowout = sm.Content.Load<Texture2D>("SpellIcons/blowout_icon");
            spell_icon_flash_freeze = sm.Content.Load<Texture2D>("SpellIcons/flash_freeze_icon");
            spell_icon_reality_shift = sm.Content.Load<Texture2D>("SpellIcons/reality_shift_icon");
            spell_icon_powerbolt = sm.Content.Load<Texture2D>("SpellIcons/powerbolt_icon");
            spell_icon_tethered_lightning = sm.Content.Load<Texture2D>("SpellIcons/tethered_lightning_icon");
            spell_icon_cowards_cast = sm.Content.Load<Texture2D>("SpellIcons/coward's_cast_icon");
            spell_icon_buster_bang = sm.Content.Load<Texture2D>("SpellIcons/buster_bang_icon");
            spell_icon_crystal_shards = sm.Content.Load<Texture2D>("SpellIcons/crystal_shards_icon");
            spell_icon_forked_lightning = sm.Content.Load<Texture2D>("SpellIcons/forked_lightning_icon");
            spell_icon_parasite = sm.Content.Load<Texture2D>("SpellIcons/parasite_icon");
            spell_icon_soul_steal = sm.Content.Load<Texture2D>("SpellIcons/soul_steal_icon");
            spell_icon_unholy_devil = sm.Content.Load<Texture2D>("SpellIcons/unholy_devil_icon");
            spell_icon_drown = sm.Content.Load<Texture2D>("SpellIcons/drown_icon");
            spell_icon_power_well = sm.Content.Load<Texture2D>("SpellIcons/power_well_icon");
            spell_icon_featherweight = sm.Content.Load<Texture2D>("SpellIcons/featherweight_icon");
            spell_icon_boon_transfusion = sm.Content.Load<Texture2D>("SpellIcons/boon_transfusion_icon");
            spell_icon_curse_transfusion = sm.Content.Load<Texture2D>("SpellIcons/curse_transfusion_icon");
            spell_icon_wild_forecast = sm.Content.Load<Texture2D>("SpellIcons/wild_forecast_icon");
            spell_icon_weaken_soul = sm.Content.Load<Texture2D>("SpellIcons/weaken_soul_icon");
            spell_icon_temporal_shift = sm.Content.Load<Texture2D>("SpellIcons/temporal_shift_icon");
            spell_icon_expansion = sm.Content.Load<Texture2D>("SpellIcons/expansion_icon");
            spell_icon_compaction = sm.Content.Load<Texture2D>("SpellIcons/compaction_icon");
            spell_icon_beacon = sm.Content.Load<Texture2D>("SpellIcons/beacon_icon");
            spell_icon_pressure_blast = sm.Content.Load<Texture2D>("SpellIcons/pressure_blast_icon");
            spell_icon_paralyze = sm.Content.Load<Texture2D>("SpellIcons/paralyze_icon");
            spell_icon_volatile_storm = sm.Content.Load<Texture2D>("SpellIcons/volatile_storm_icon");
            spell_icon_prismatic_spray = sm.Content.Load<Texture2D>("SpellIcons/prismatic_spray_icon");
            spell_icon_stone_devils = sm.Content.Load<Texture2D>("SpellIcons/stone_devils_icon");
            spell_icon_phoenix_rain = sm.Content.Load<Texture2D>("SpellIcons/phoenix_rain_icon");
            spell_icon_shadow_vortex = sm.Content.Load<Texture2D>("SpellIcons/shadow_vortex_icon");
            spell_icon_mega_pressure = sm.Content.Load<Texture2D>("SpellIcons/mega_pressure_icon");
            spell_icon_red_lightning = sm.Content.Load<Texture2D>("SpellIcons/red_lightning_icon");
            spell_icon_entanglement = sm.Content.Load<Texture2D>("SpellIcons/entanglement_icon");
            spell_icon_elemental_mine = sm.Content.Load<Texture2D>("SpellIcons/elemental_mine_icon");
            spell_icon_zappy_brain = sm.Content.Load<Texture2D>("SpellIcons/zappy_brain_icon");
            spell_icon_gravity_field = sm.Content.Load<Texture2D>("SpellIcons/gravity_field_icon");
            spell_icon_zorphans_grasp = sm.Content.Load<Texture2D>("SpellIcons/zorphan's_grasp_icon");
            spell_icon_speechlessness = sm.Content.Load<Texture2D>("SpellIcons/speechlessness_icon");
            spell_icon_will_of_the_silent = sm.Content.Load<Texture2D>("SpellIcons/will_of_the_silent_icon");
            spell_icon_arcane_watchers = sm.Content.Load<Texture2D>("SpellIcons/arcane_watchers_icon");
            spell_icon_rainy_brain = sm.Content.Load<Texture2D>("SpellIcons/rainy_brain_icon");
            spell_icon_arctic_creatures = sm.Content.Load<Texture2D>("SpellIcons/arctic_creatures_icon");
            spell_icon_violent_storm = sm.Content.Load<Texture2D>("SpellIcons/violent_storm_icon");
            spell_icon_shadow_bloom = sm.Content.Load<Texture2D>("SpellIcons/shadow_bloom_icon");
            spell_icon_poisongedden = sm.Content.Load<Texture2D>("SpellIcons/poisongedden_icon");
            spell_icon_meditate = sm.Content.Load<Texture2D>("SpellIcons/meditate_icon");
            spell_icon_carapace = sm.Content.Load<Texture2D>("SpellIcons/carapace_icon");
            spell_icon_mass_blaster = sm.Content.Load<Texture2D>("SpellIcons/mass_blaster_icon");
            spell_icon_agony = sm.Content.Load<Texture2D>("SpellIcons/agony_icon");
            spell_icon_degradation = sm.Content.Load<Texture2D>("SpellIcons/degradation_icon");
            spell_icon_rumbling_earth = sm.Content.Load<Texture2D>("SpellIcons/rumbling_earth_icon");
            spell_icon_fairy_ball = sm.Content.Load<Texture2D>("SpellIcons/fairy_ball_icon");
            spell_icon_wild_spirit = sm.Content.Load<Texture2D>("SpellIcons/wild_spirit_icon");
            spell_icon_hot_feet = sm.Content.Load<Texture2D>("SpellIcons/hot_feet_icon");
            spell_icon_assurance = sm.Content.Load<Texture2D>("SpellIcons/assurance_icon");
            spell_icon_allocate_defenses = sm.Content.Load<Texture2D>("SpellIcons/allocate_defenses_icon");
            spell_icon_absorb = sm.Content.Load<Texture2D>("SpellIcons/absorb_icon");
            spell_icon_traveller = sm.Content.Load<Texture2D>("SpellIcons/traveller_icon");
            // Last of the 286 spell icon assignments. The buff icon section follows, and its names
            // follow a different pattern, with no _icon suffix.
            spell_icon_nerve_damage = sm.Content.Load<Texture2D>("SpellIcons/nerve_damage_icon");


            //Buff Icons
            buff_icon_cooldown_decrease = sm.Content.Load<Texture2D>("BuffIcons/cooldown_decrease");
            buff_icon_cooldown_increase = sm.Content.Load<Texture2D>("BuffIcons/cooldown_increase");
            // Buff asset names often mirror the field suffix but not always.
            // buff_icon_movespeed_decrease reads BuffIcons/move_speed_down, and the bullet speed
            // pair reads bulletspeed_down and bulletspeed_up, so match fields to files by the
            // literal.
            buff_icon_movespeed_decrease = sm.Content.Load<Texture2D>("BuffIcons/move_speed_down");
            buff_icon_movespeed_increase = sm.Content.Load<Texture2D>("BuffIcons/move_speed_up");
            buff_icon_defense_down = sm.Content.Load<Texture2D>("BuffIcons/defense_down");
            buff_icon_defense_up = sm.Content.Load<Texture2D>("BuffIcons/defense_up");
            buff_icon_offense_down = sm.Content.Load<Texture2D>("BuffIcons/offense_down");
            buff_icon_offense_up = sm.Content.Load<Texture2D>("BuffIcons/offense_up");
            buff_icon_density_down = sm.Content.Load<Texture2D>("BuffIcons/density_down");
            buff_icon_density_up = sm.Content.Load<Texture2D>("BuffIcons/density_up");
            buff_icon_bullet_speed_down = sm.Content.Load<Texture2D>("BuffIcons/bulletspeed_down");
            buff_icon_bullet_speed_up = sm.Content.Load<Texture2D>("BuffIcons/bulletspeed_up");
            buff_icon_bullet_density_down = sm.Content.Load<Texture2D>("BuffIcons/bullet_density_down");
            buff_icon_bullet_density_up = sm.Content.Load<Texture2D>("BuffIcons/bullet_density_up");
            buff_icon_player_size_up = sm.Content.Load<Texture2D>("BuffIcons/player_size_up");
            buff_icon_player_size_down = sm.Content.Load<Texture2D>("BuffIcons/player_size_up");
            buff_icon_bullet_size_up = sm.Content.Load<Texture2D>("BuffIcons/bullet_size_up");
            buff_icon_bullet_size_down = sm.Content.Load<Texture2D>("BuffIcons/bullet_size_down");
            buff_icon_bullet_duration_up = sm.Content.Load<Texture2D>("BuffIcons/bullet_duration_up");
            buff_icon_bullet_duration_down = sm.Content.Load<Texture2D>("BuffIcons/bullet_duration_down");
            buff_icon_crit_chance_up = sm.Content.Load<Texture2D>("BuffIcons/crit_chance_up");
            buff_icon_crit_chance_down = sm.Content.Load<Texture2D>("BuffIcons/crit_chance_down");
            buff_icon_crit_damage_output_up = sm.Content.Load<Texture2D>("BuffIcons/crit_damage_output_up");
            buff_icon_crit_damage_output_down = sm.Content.Load<Texture2D>("BuffIcons/crit_damage_output_down");
            buff_icon_crit_damage_input_up = sm.Content.Load<Texture2D>("BuffIcons/crit_damage_input_up");
            buff_icon_crit_damage_input_down = sm.Content.Load<Texture2D>("BuffIcons/crit_damage_input_down");
            // Per-element buffs read <element>_rune_up and <element>_rune_down. All ten ups are
            // assigned before the ten downs, in the same alphabetical order as the declarations.
            buff_icon_air_up = sm.Content.Load<Texture2D>("BuffIcons/air_rune_up");
            buff_icon_dark_up = sm.Content.Load<Texture2D>("BuffIcons/dark_rune_up");
            buff_icon_earth_up = sm.Content.Load<Texture2D>("BuffIcons/earth_rune_up");
            buff_icon_entropy_up = sm.Content.Load<Texture2D>("BuffIcons/entropy_rune_up");
            buff_icon_fire_up = sm.Content.Load<Texture2D>("BuffIcons/fire_rune_up");
            buff_icon_light_up = sm.Content.Load<Texture2D>("BuffIcons/light_rune_up");
            buff_icon_mind_up = sm.Content.Load<Texture2D>("BuffIcons/mind_rune_up");
            buff_icon_shock_up = sm.Content.Load<Texture2D>("BuffIcons/shock_rune_up");
            buff_icon_speed_up = sm.Content.Load<Texture2D>("BuffIcons/speed_rune_up");
            buff_icon_water_up = sm.Content.Load<Texture2D>("BuffIcons/water_rune_up");
            buff_icon_air_down = sm.Content.Load<Texture2D>("BuffIcons/air_rune_down");
            buff_icon_dark_down = sm.Content.Load<Texture2D>("BuffIcons/dark_rune_down");
            buff_icon_earth_down = sm.Content.Load<Texture2D>("BuffIcons/earth_rune_down");
            buff_icon_entropy_down = sm.Content.Load<Texture2D>("BuffIcons/entropy_rune_down");
            buff_icon_fire_down = sm.Content.Load<Texture2D>("BuffIcons/fire_rune_down");
            buff_icon_light_down = sm.Content.Load<Texture2D>("BuffIcons/light_rune_down");
            buff_icon_mind_down = sm.Content.Load<Texture2D>("BuffIcons/mind_rune_down");
            buff_icon_shock_down = sm.Content.Load<Texture2D>("BuffIcons/shock_rune_down");
            buff_icon_speed_down = sm.Content.Load<Texture2D>("BuffIcons/speed_rune_down");
            buff_icon_water_down = sm.Content.Load<Texture2D>("BuffIcons/water_rune_down");
            // The two buffs without an element are read from multiple_runes_up and
            // multiple_runes_down, next to the per-element blocks.
            buff_icon_multiple_runes_up = sm.Content.Load<Texture2D>("BuffIcons/multiple_runes_up");
            buff_icon_multiple_runes_down = sm.Content.Load<Texture2D>("BuffIcons/multiple_runes_down");
            buff_icon_berserk = sm.Content.Load<Texture2D>("BuffIcons/berserk");
            buff_icon_stunned = sm.Content.Load<Texture2D>("BuffIcons/stunned");
            buff_icon_biteproof = sm.Content.Load<Texture2D>("BuffIcons/biteproof");
            buff_icon_fizzle = sm.Content.Load<Texture2D>("BuffIcons/fizzle");
            buff_icon_sleep = sm.Content.Load<Texture2D>("BuffIcons/sleep");
            // The only asset name in BuffIcons that carries an _icon suffix. The field name does
            // not have it, but the literal must.
            buff_icon_phased = sm.Content.Load<Texture2D>("BuffIcons/phased_icon");
            buff_icon_confused = sm.Content.Load<Texture2D>("BuffIcons/confused");
            // Forward slashes separate nested folders in an asset name, so this reads the asset
            // from BuffIcons/specific. Moving the file out of that subfolder means changing the
            // literal as well.
            buff_icon_lightboss2 = sm.Content.Load<Texture2D>("BuffIcons/specific/lightboss2_buff");
            buff_icon_water_dot = sm.Content.Load<Texture2D>("BuffIcons/water_dot");
            buff_icon_dark_dot = sm.Content.Load<Texture2D>("BuffIcons/dark_dot");
            buff_icon_fire_dot = sm.Content.Load<Texture2D>("BuffIcons/fire_dot");
            buff_icon_air_dot = sm.Content.Load<Texture2D>("BuffIcons/fire_dot");

            //Map Icons
            map_exit_1 = sm.Content.Load<Texture2D>("UI/Map/exits_1");
            // Each map tile reads UI/Map/exits_ followed by the same digit string as its field
            // name. The assignments follow the declaration order, grouped by leading digit.
            map_exit_12 = sm.Content.Load<Texture2D>("UI/Map/exits_12");
            map_exit_123 = sm.Content.Load<Texture2D>("UI/Map/exits_123");
            map_exit_1234 = sm.Content.Load<Texture2D>("UI/Map/exits_1234");
            map_exit_124 = sm.Content.Load<Texture2D>("UI/Map/exits_124");
            map_exit_13 = sm.Content.Load<Texture2D>("UI/Map/exits_13");
            map_exit_134 = sm.Content.Load<Texture2D>("UI/Map/exits_134");
            map_exit_14 = sm.Content.Load<Texture2D>("UI/Map/exits_14");
            map_exit_2 = sm.Content.Load<Texture2D>("UI/Map/exits_2");
            map_exit_23 = sm.Content.Load<Texture2D>("UI/Map/exits_23");
            map_exit_234 = sm.Content.Load<Texture2D>("UI/Map/exits_234");
            map_exit_24 = sm.Content.Load<Texture2D>("UI/Map/exits_24");
            map_exit_3 = sm.Content.Load<Texture2D>("UI/Map/exits_3");
            map_exit_34 = sm.Content.Load<Texture2D>("UI/Map/exits_34");
            map_exit_4 = sm.Content.Load<Texture2D>("UI/Map/exits_4");
            // These two assets sit directly under UI. A failure here stops Load before the
            // achievement, race, class and later sections are assigned.
            stairs = sm.Content.Load<Texture2D>("UI/stairs");
            health_icon = sm.Content.Load<Texture2D>("UI/health_icon");

            // The field name ends in firsttimer while the asset name ends in firsttime. Only the
            // literal decides which file is read.
            achievement_icon_firsttimer = sm.Content.Load<Texture2D>("AchievementIcons/achievement_icon_firsttime");
            
            // This literal must match the built asset's name character for character. Changing it
            // without renaming the asset makes Load throw ContentLoadException here, and every
            // later section stays unassigned.
            achievement_scroll = sm.Content.Load<Texture2D>("UI/Achievements/Achievments_scroll");

            // The single challenge icon, read from its own ChallengeIcons folder rather than from
            // UI.
            challenge_icon_test = sm.Content.Load<Texture2D>("ChallengeIcons/testchallengeicon");
           
            //Race Icons
            race_human = sm.Content.Load<Texture2D>("Character/Races/human");
            // Race textures follow a uniform pattern, Character/Races/<field suffix>, so a new
            // race adds a field, one line here, and an asset with the matching name.
            race_goblin = sm.Content.Load<Texture2D>("Character/Races/goblin");
            race_elf = sm.Content.Load<Texture2D>("Character/Races/elf");
            race_orc = sm.Content.Load<Texture2D>("Character/Races/orc");
            race_golem = sm.Content.Load<Texture2D>("Character/Races/golem");
            race_demon = sm.Content.Load<Texture2D>("Character/Races/demon");
            race_dryad = sm.Content.Load<Texture2D>("Character/Races/dryad");
            race_genie = sm.Content.Load<Texture2D>("Character/Races/genie");
            race_centaur = sm.Content.Load<Texture2D>("Character/Races/centaur");
            race_efreet = sm.Content.Load<Texture2D>("Character/Races/efreet");
            race_fairy = sm.Content.Load<Texture2D>("Character/Races/fairy");
            race_shade = sm.Content.Load<Texture2D>("Character/Races/shade");
            race_wisp = sm.Content.Load<Texture2D>("Character/Races/wisp");
            race_spirit = sm.Content.Load<Texture2D>("Character/Races/spirit");
            race_dwarf = sm.Content.Load<Texture2D>("Character/Races/dwarf");
            race_gnome = sm.Content.Load<Texture2D>("Character/Races/gnome");
            race_vampire = sm.Content.Load<Texture2D>("Character/Races/vampire");
            race_chimera = sm.Content.Load<Texture2D>("Character/Races/chimera");
            race_serpentfolk = sm.Content.Load<Texture2D>("Character/Races/serpentfolk");

            // Class textures come from Character/Classes. Most subclass assets are named
            // <base>_<sub>, but the martyr and swamp mummies are stored as martyr_mummy and
            // swamp_mummy, qualifier first, while their fields keep the base name first.
            class_fighter = sm.Content.Load<Texture2D>("Character/Classes/fighter");
            class_mummy = sm.Content.Load<Texture2D>("Character/Classes/mummy");
            class_thief = sm.Content.Load<Texture2D>("Character/Classes/thief");
            class_assassin = sm.Content.Load<Texture2D>("Character/Classes/assassin");
            class_wizard = sm.Content.Load<Texture2D>("Character/Classes/wizard");
            class_seer = sm.Content.Load<Texture2D>("Character/Classes/seer");
            class_necromancer = sm.Content.Load<Texture2D>("Character/Classes/necromancer");
            class_mystic = sm.Content.Load<Texture2D>("Character/Classes/mystic");
            class_priest = sm.Content.Load<Texture2D>("Character/Classes/priest");
            class_cultist = sm.Content.Load<Texture2D>("Character/Classes/cultist");
            class_magician = sm.Content.Load<Texture2D>("Character/Classes/magician");
            class_warlock = sm.Content.Load<Texture2D>("Character/Classes/warlock");
            class_fighter_barbarian = sm.Content.Load<Texture2D>("Character/Classes/fighter_barbarian");
            class_fighter_duelist = sm.Content.Load<Texture2D>("Character/Classes/fighter_duelist");
            class_fighter_soldier = sm.Content.Load<Texture2D>("Character/Classes/fighter_soldier");
            class_assassin_deific = sm.Content.Load<Texture2D>("Character/Classes/assassin_deific");
            // class_ghost_assassin is declared first among the classes but assigned here, between
            // two assassin subclasses. Since no assignment reads another field, the placement
            // makes no difference.
            class_ghost_assassin = sm.Content.Load<Texture2D>("Character/Classes/ghost_assassin");
            class_assassin_hitman = sm.Content.Load<Texture2D>("Character/Classes/assassin_hitman");
            class_mummy_martyr = sm.Content.Load<Texture2D>("Character/Classes/martyr_mummy");
            class_mummy_ancient = sm.Content.Load<Texture2D>("Character/Classes/mummy_ancient");
            class_mummy_swamp = sm.Content.Load<Texture2D>("Character/Classes/swamp_mummy");
            class_thief_bard = sm.Content.Load<Texture2D>("Character/Classes/thief_bard");
            class_thief_cutpurse = sm.Content.Load<Texture2D>("Character/Classes/thief_cutpurse");
            class_thief_highwayman = sm.Content.Load<Texture2D>("Character/Classes/thief_highwayman");
            class_wizard_wildmagus = sm.Content.Load<Texture2D>("Character/Classes/wizard_roguemagus");
            class_wizard_archmagus = sm.Content.Load<Texture2D>("Character/Classes/wizard_archmagus");
            class_wizard_roguemagus = sm.Content.Load<Texture2D>("Character/Classes/wizard_roguemagus");

            // Trait icons use a one-to-one pattern: the field name and the asset name under
            // TraitIcons are identical.
            trait_elemental_mastery = sm.Content.Load<Texture2D>("TraitIcons/trait_elemental_mastery");
            trait_primal_mastery = sm.Content.Load<Texture2D>("TraitIcons/trait_primal_mastery");
            trait_astral_mastery = sm.Content.Load<Texture2D>("TraitIcons/trait_astral_mastery");
            trait_alacrity_mastery = sm.Content.Load<Texture2D>("TraitIcons/trait_alacrity_mastery");
            trait_mental_mastery = sm.Content.Load<Texture2D>("TraitIcons/trait_mental_mastery");
            trait_armor_piercing = sm.Content.Load<Texture2D>("TraitIcons/trait_armor_piercing");
            trait_precise_movements = sm.Content.Load<Texture2D>("TraitIcons/trait_precise_movements");
            trait_toughen = sm.Content.Load<Texture2D>("TraitIcons/trait_toughen");
            trait_exterminator = sm.Content.Load<Texture2D>("TraitIcons/trait_exterminator");
            trait_rune_infusion = sm.Content.Load<Texture2D>("TraitIcons/trait_rune_infusion");
            trait_excess_energy = sm.Content.Load<Texture2D>("TraitIcons/trait_excess_energy");

          

            //UI
            //RUNES
            rune_water          = sm.Content.Load<Texture2D>("UI/Runes/water_rune");
            // The extra spaces only align the columns. Each full-size rune reads
            // UI/Runes/<element>_rune, in the element order shared by the three rune groups.
            rune_fire           = sm.Content.Load<Texture2D>("UI/Runes/fire_rune");
            rune_air            = sm.Content.Load<Texture2D>("UI/Runes/air_rune");
            rune_earth          = sm.Content.Load<Texture2D>("UI/Runes/earth_rune");
            rune_shock          = sm.Content.Load<Texture2D>("UI/Runes/shock_rune");
            rune_mind           = sm.Content.Load<Texture2D>("UI/Runes/mind_rune");
            rune_speed          = sm.Content.Load<Texture2D>("UI/Runes/speed_rune");
            rune_dark           = sm.Content.Load<Texture2D>("UI/Runes/dark_rune");
            rune_light          = sm.Content.Load<Texture2D>("UI/Runes/light_rune");
            rune_entropy        = sm.Content.Load<Texture2D>("UI/Runes/entropy_rune");
            // Mini runes come from a folder whose name contains a space, "UI/Mini Runes", and use
            // the pattern rune_icon_<element>, with the element last, unlike the full-size runes.
            mini_rune_water     = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_water");
            mini_rune_fire      = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_fire");
            mini_rune_air       = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_air");
            mini_rune_earth     = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_earth");
            mini_rune_shock     = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_shock");
            mini_rune_mind      = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_mind");
            mini_rune_speed     = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_speed");
            mini_rune_dark      = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_dark");
            mini_rune_light     = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_light");
            mini_rune_entropy   = sm.Content.Load<Texture2D>("UI/Mini Runes/rune_icon_entropy");

            // The _plus runes read UI/RuneLevels/<element>_rune_plus, the same base name as the
            // full-size rune with _plus added, in the same element order.
            rune_water_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/water_rune_plus");
            rune_fire_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/fire_rune_plus");
            rune_air_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/air_rune_plus");
            rune_earth_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/earth_rune_plus");
            rune_shock_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/shock_rune_plus");
            rune_mind_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/mind_rune_plus");
            rune_speed_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/speed_rune_plus");
            rune_dark_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/dark_rune_plus");
            rune_light_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/light_rune_plus");
            rune_entropy_plus = sm.Content.Load<Texture2D>("UI/RuneLevels/entropy_rune_plus");

            // Event pickups are read from "UI/Event Icons", a folder name with a space, under
            // exactly their field names. A few lines are assigned in a different order from their
            // declarations, which has no effect.
            event_stasis_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_stasis_pickup");
            event_escort_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_escort_pickup");
            event_hit_list_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_hit_list_pickup");
            event_magic_wrangler_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_magic_wrangler_pickup");
            event_portal_protector_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_portal_protector_pickup");
            event_surprise_assault_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_surprise_assault_pickup");
            event_spawning_pits_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_spawning_pits_pickup");
            event_shrinkify_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_shrinkify_pickup");
            event_living_statues_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_living_statues_pickup");
            event_eruption_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_eruption_pickup");
            event_memory_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_memory_pickup");
            event_arena_pickup = sm.Content.Load<Texture2D>("UI/Event Icons/event_arena_pickup");

            //OTHER UI
            UI_bar_fill = sm.Content.Load<Texture2D>("UI/healthbar_filling");
            // The fill and border textures are read from healthbar_filling and healthbar_edge.
            // Their field names use "bar", not "healthbar", so search for the literal when tracing
            // them.
            UI_bar_border = sm.Content.Load<Texture2D>("UI/healthbar_edge");
            // A single texture read from UI/white_pixel, loaded like every other asset here
            // through the content manager.
            UI_white_pixel = sm.Content.Load<Texture2D>("UI/white_pixel");
            UI_boss_health_backer = sm.Content.Load<Texture2D>("UI/boss_health_backer");
            // Despite the UI_ prefix, this is read from the backgrounds folder, the only asset in
            // Load that comes from there.
            UI_gradient = sm.Content.Load<Texture2D>("backgrounds/gradient");
            UI_challenge_locked = sm.Content.Load<Texture2D>("UI/challenge_locked");
            UI_challenge_completed = sm.Content.Load<Texture2D>("UI/challenge_completed");
            UI_sideways_arrow = sm.Content.Load<Texture2D>("UI/sidewaysarrow");
            UI_room_buff_icon = sm.Content.Load<Texture2D>("UI/map/room_buff_icon");
            // The two cursor textures come from the Common folder, not UI.
            UI_cursor = sm.Content.Load<Texture2D>("Common/cursor");
            UI_cursor_subtarget = sm.Content.Load<Texture2D>("Common/cursor_subtarget");
            UI_combiner_double = sm.Content.Load<Texture2D>("UI/combiner_double");
            UI_combiner_triple = sm.Content.Load<Texture2D>("UI/combiner_triple");
            UI_cell = sm.Content.Load<Texture2D>("UI/cell");
            UI_question_mark = sm.Content.Load<Texture2D>("UI/question_mark");
            UI_menu_scroll = sm.Content.Load<Texture2D>("UI/menu_scroll");
            // The asset is named HUD_spritesheet and is loaded as one Texture2D into a single
            // field.
            UI_HUD = sm.Content.Load<Texture2D>("UI/HUD_spritesheet");
            UI_map_event_room = sm.Content.Load<Texture2D>("UI/Map/room_event_icon");
            UI_silence_spellicon = sm.Content.Load<Texture2D>("UI/silence_spellicon");
            UI_locked = sm.Content.Load<Texture2D>("UI/locked");
            UI_hurt_overlay = sm.Content.Load<Texture2D>("UI/hurt_overlay");
            UI_menu_highlight = sm.Content.Load<Texture2D>("UI/menu_highlight");
            UI_menu_highlight_rect = sm.Content.Load<Texture2D>("UI/menu_highlight_rect");
            // Read from the UI/logos subfolder, under a name that differs from the field name.
            UI_runers_logo = sm.Content.Load<Texture2D>("UI/logos/runers_noscroll");
            // These three come from the UI/HUD subfolder, which is separate from the single UI_HUD
            // texture loaded a few lines above from UI directly.
            UI_popup_underlay = sm.Content.Load<Texture2D>("UI/HUD/popup_underlay");
            UI_panel_border = sm.Content.Load<Texture2D>("UI/HUD/panel_border");
            UI_panel_background = sm.Content.Load<Texture2D>("UI/HUD/panel_background");

            //Stagehand
            pattern_waves = sm.Content.Load<Texture2D>("Materials/waves");
            // Pattern textures share the Materials folder with the error texture loaded at the top
            // of Load.
            pattern_brimstone = sm.Content.Load<Texture2D>("Materials/brimstone");
            pattern_rock = sm.Content.Load<Texture2D>("Materials/pattern_rock");

            //Libraries
            RuneModLibrary.ModListInit();
            // The initializers run only after every texture and the font have been assigned, one
            // after another in the order listed. Each is a static call with no arguments, so
            // anything they take from this class comes through the public fields. If one throws,
            // the exception leaves Load, and every initializer after it stays unrun while all
            // assets are loaded. A texture load added below this point would still be null while
            // these run.
            ClassLibrary.ClassListInit();
            RaceLibrary.RaceListInit();
            EnemyPackLibrary.InitEnemyPackLibrary();
            RoomLayoutLibrary.InitRoomLayoutLibrary();
            SpellBulletLibrary.InitializeSpellBulletLibrary();
            AchievementLibrary.AchievementLibraryInit();
            ChallengeLibrary.ChallengeLibraryInit();
            SongLibrary.SongLibraryInit();
            TerrainPackLibrary.InitTerrainPackLibrary();
            TilesetLibrary.InitTilesetLibrary();
            BossUnlockableLibrary.BossUnlockableLibraryInit();
            // Thirteen initializers in all, with this one last. When it returns, Load is complete.
            // A second call to Load runs all thirteen again after reassigning every field.
            TraitLibrary.TraitLibraryInit();



        }

    }
}
