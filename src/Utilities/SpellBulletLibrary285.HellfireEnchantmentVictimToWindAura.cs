using System;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        /// <summary>
        /// Tooltip text readers like this one look up the master lists when they are called, not
        /// when the class loads. Both master_bullet_list and master_spell_list must already hold
        /// entries at the fixed index, or the lookup throws instead of returning text. The rl
        /// argument is unused here because base_bullet_speed is a fixed field, so every rune level
        /// shows the same figure.
        /// </summary>
        private static String p_its4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[191].base_bullet_speed); }
        private static String p_itt4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[191].duration); }
        private static String p_itu4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[191].base_knockback); }
        /// <summary>
        /// This one does use rl: it runs the component's calculation_function for that rune level,
        /// so the text changes with rl. component_data must have at least two entries for index 1
        /// to exist.
        /// </summary>
        private static String p_itv4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[265].component_data[1].calculation_function(rl)); }
        private static String p_itw4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[265].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Shows the spell's base_global_cooldown as stored, with no rune level scaling applied,
        /// whatever rl is passed.
        /// </summary>
        private static String p_itx4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[265].base_global_cooldown); }
        /// <summary>
        /// Each factory call builds a fresh spell instance and passes owner, setup and
        /// unique_id_override through unchanged. Callers that keep a spell must hold on to the
        /// returned object, because a second call gives a new one.
        /// </summary>
        private static Objects.Spell S265(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_HellfireEnchantmentVictim(owner, setup, unique_id_override); }
        private static Objects.Spell S266(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Flicker(owner, setup, unique_id_override); }
        /// <summary>
        /// The c functions are linear in rl: base plus slope times rl. At rl 10 this gives 8 + 0.7
        /// * 10 = 15, and the next one gives 8 + 0.6 * 10 = 14. Float arithmetic means results such
        /// as 0.7f * 3 may not print as an exact decimal.
        /// </summary>
        private static float c259(int rl) { return 8f + 0.7f * rl; }
        private static float c260(int rl) { return 8f + 0.6f * rl; }
        private static float c261(int rl) { return 0.2f + 0.04f * rl; }
        private static float c262(int rl) { return 0.2f + 0.01f * rl; }
        private static float c263(int rl) { return 11f + 1f * rl; }
        private static float c264(int rl) { return 11f + 0.5f * rl; }
        /// <summary>
        /// Returns the stored name directly rather than through uber_Misc.ToString, so a null name
        /// stays null here.
        /// </summary>
        private static String p_ity4(int rl) { return Objects.MasterSpellObject.master_spell_list[189].name; }
        private static String p_itz4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[189].component_data[0].calculation_function(rl)); }
        private static String p_iu05(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[134].base_bullet_speed); }
        private static String p_iu15(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[189].component_data[1].calculation_function(rl)); }
        private static String p_iu25(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[134].base_knockback); }
        private static String p_iu35(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[134].base_bullet_size); }
        /// <summary>
        /// Reads base_cooldown, which is distinct from the base_global_cooldown read by other
        /// helpers. Do not swap the two when copying these lines.
        /// </summary>
        private static String p_iu45(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[189].base_cooldown); }
        private static String p_iu55(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[189].component_data[2].calculation_function(rl)); }
        private static Objects.Spell S267(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Hail(owner, setup, unique_id_override); }
        private static float c265(int rl) { return 0.7f + 0.07f * rl; }
        private static float c266(int rl) { return 0.7f + 0.05f * rl; }
        private static float c267(int rl) { return 3f + 0.19f * rl; }
        private static float c268(int rl) { return 3f + 0.19f * rl; }
        private static String p_iu65(int rl) { return Objects.MasterSpellObject.master_spell_list[31].name; }
        /// <summary>
        /// Reads base_damage from bullet 17, while the spell values beside it come from spell 31.
        /// The bullet index and the spell index are separate numbers and need not match.
        /// </summary>
        private static String p_iu75(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[17].base_damage); }
        private static String p_iu85(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[17].base_bullet_speed); }
        private static String p_iu95(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[17].duration); }
        private static String p_iv05(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[31].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Component 0 is read after component 1 here. The order of these helpers says nothing
        /// about the order of the components.
        /// </summary>
        private static String p_iv15(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[31].component_data[0].calculation_function(rl)); }
        private static String p_iv25(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[31].base_cooldown); }
        private static String p_iv35(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[31].base_global_cooldown); }
        private static Objects.Spell S268(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_KineticBolt(owner, setup, unique_id_override); }
        private static float c269(int rl) { return 2.5f + 0.2f * rl; }
        private static float c270(int rl) { return 2.5f + 0.2f * rl; }
        private static String p_iv45(int rl) { return Objects.MasterSpellObject.master_spell_list[25].name; }
        private static String p_iv55(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[25].component_data[0].calculation_function(rl)); }
        private static String p_iv65(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[13].base_bullet_speed); }
        private static String p_iv75(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[13].duration); }
        private static String p_iv85(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[13].base_knockback); }
        private static String p_iv95(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[13].base_bullet_size); }
        private static String p_iw05(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[25].base_cooldown); }
        private static String p_iw15(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[25].base_global_cooldown); }
        private static Objects.Spell S269(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Rebound(owner, setup, unique_id_override); }
        private static float c271(int rl) { return 4.5f + 0.4f * rl; }
        private static float c272(int rl) { return 4.5f + 0.4f * rl; }
        /// <summary>
        /// This one decreases with rl: 0.5 - 0.015 * 10 = 0.35. It reaches zero just above rl 33
        /// and turns negative after that. Nothing here clamps it, so any lower bound has to be
        /// enforced by the caller or by rl's own range.
        /// </summary>
        private static float c273(int rl) { return 0.5f - 0.015f * rl; }
        private static float c274(int rl) { return 0.5f - 0.015f * rl; }
        /// <summary>
        /// These use int arithmetic first and convert to float only on return. 150 + 10 * 5 = 200
        /// is exact, but a very large rl would overflow int before the conversion happens.
        /// </summary>
        private static float c275(int rl) { return 150 + 10 * rl; }
        private static float c276(int rl) { return 150 + 5 * rl; }
        private static String p_iw25(int rl) { return Objects.MasterSpellObject.master_spell_list[206].name; }
        private static String p_iw35(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].component_data[0].calculation_function(rl)); }
        private static String p_iw45(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].component_data[2].calculation_function(rl)); }
        private static String p_iw55(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[148].duration); }
        private static String p_iw65(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[148].base_knockback); }
        private static String p_iw75(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[148].base_bullet_size); }
        private static String p_iw85(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].base_cooldown); }
        private static String p_iw95(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].base_global_cooldown); }
        private static String p_ix05(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].component_data[1].calculation_function(rl)); }
        private static Objects.Spell S270(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_TemporalRepeater(owner, setup, unique_id_override); }
        private static float c277(int rl) { return 2.5f + 0.2f * rl; }
        private static float c278(int rl) { return 2.5f + 0.2f * rl; }
        private static float c279(int rl) { return 20f + 1f * rl; }
        private static float c280(int rl) { return 20f + 1f * rl; }
        /// <summary>
        /// Decreases by 0.1 per level, from 4 at rl 0 to 3 at rl 10. It reaches 0 at rl 40 and is
        /// not clamped.
        /// </summary>
        private static float c281(int rl) { return 4f - 0.1f * rl; }
        private static float c282(int rl) { return 4f - 0.1f * rl; }
        private static String p_ix15(int rl) { return Objects.MasterSpellObject.master_spell_list[232].name; }
        private static String p_ix25(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].component_data[0].calculation_function(rl)); }
        private static String p_ix35(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[166].base_bullet_speed); }
        private static String p_ix45(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[166].duration); }
        private static String p_ix55(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[166].base_knockback); }
        private static String p_ix65(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[166].base_bullet_size); }
        private static String p_ix75(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].base_cooldown); }
        private static String p_ix85(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].base_global_cooldown); }
        private static String p_ix95(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].component_data[1].calculation_function(rl)); }
        private static String p_iy05(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].component_data[2].calculation_function(rl)); }
        private static Objects.Spell S271(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Supernova(owner, setup, unique_id_override); }
        /// <summary>
        /// The paired functions share a base but differ in slope: at rl 10 these give 9 and 6, and
        /// the next pair gives 22 and 15.
        /// </summary>
        private static float c283(int rl) { return 3f + 0.6f * rl; }
        private static float c284(int rl) { return 3f + 0.3f * rl; }
        private static float c285(int rl) { return 12f + 1f * rl; }
        private static float c286(int rl) { return 12f + 0.3f * rl; }
        private static float c287(int rl) { return 20f + 2f * rl; }
        private static float c288(int rl) { return 20f + 1f * rl; }
        private static String p_iy15(int rl) { return Objects.MasterSpellObject.master_spell_list[122].name; }
        private static String p_iy25(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].component_data[2].calculation_function(rl)); }
        private static String p_iy35(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].component_data[0].calculation_function(rl)); }
        private static String p_iy45(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].component_data[1].calculation_function(rl)); }
        private static String p_iy55(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].base_cooldown); }
        private static String p_iy65(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].base_global_cooldown); }
        private static Objects.Spell S272(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_FlashFreeze(owner, setup, unique_id_override); }
        private static float c289(int rl) { return 2f + 0.2f * rl; }
        private static float c290(int rl) { return 2f + 0.1f * rl; }
        /// <summary>
        /// Falls by 1 per level: 15 at rl 0, 5 at rl 10, 0 at rl 15, and negative beyond that.
        /// There is no floor.
        /// </summary>
        private static float c291(int rl) { return 15f - 1f * rl; }
        private static float c292(int rl) { return 15f - 1f * rl; }
        /// <summary>
        /// 0.7 - 0.03 * 10 = 0.4. This passes zero between rl 23 and rl 24 and is not clamped.
        /// </summary>
        private static float c293(int rl) { return 0.7f - 0.03f * rl; }
        private static float c294(int rl) { return 0.7f - 0.03f * rl; }
        private static String p_iy75(int rl) { return Objects.MasterSpellObject.master_spell_list[116].name; }
        private static String p_iy85(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[116].component_data[0].calculation_function(rl)); }
        private static String p_iy95(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[116].component_data[1].calculation_function(rl)); }
        private static String p_iz05(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[116].base_global_cooldown); }
        private static String p_iz15(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[116].component_data[2].calculation_function(rl)); }
        private static Objects.Spell S273(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_FatalAttraction(owner, setup, unique_id_override); }
        private static float c295(int rl) { return 7f + 1f * rl; }
        private static float c296(int rl) { return 7f + 0.5f * rl; }
        private static float c297(int rl) { return 15f + 1f * rl; }
        private static float c298(int rl) { return 15f + 1f * rl; }
        private static float c299(int rl) { return 5f + 0.5f * rl; }
        /// <summary>
        /// The slope here is much smaller than in the paired line before it. At rl 10 this gives
        /// 5.3, against 10 for the function above.
        /// </summary>
        private static float c300(int rl) { return 5f + 0.03f * rl; }
        private static String p_iz25(int rl) { return Objects.MasterSpellObject.master_spell_list[136].name; }
        private static String p_iz35(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].component_data[2].calculation_function(rl)); }
        private static String p_iz45(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].base_cooldown); }
        private static String p_iz55(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].base_global_cooldown); }
        private static String p_iz65(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].component_data[1].calculation_function(rl)); }
        private static String p_iz75(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].component_data[0].calculation_function(rl)); }
        private static Objects.Spell S274(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Repulsion(owner, setup, unique_id_override); }
        private static float c301(int rl) { return 4f + 0.2f * rl; }
        private static float c302(int rl) { return 4f + 0.2f * rl; }
        private static float c303(int rl) { return 15f + 1f * rl; }
        private static float c304(int rl) { return 15f + 1f * rl; }
        private static float c305(int rl) { return 5f + 0.5f * rl; }
        private static float c306(int rl) { return 5f + 0.03f * rl; }
        private static String p_iz85(int rl) { return Objects.MasterSpellObject.master_spell_list[153].name; }
        private static String p_iz95(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].component_data[2].calculation_function(rl)); }
        private static String p_j005(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].base_cooldown); }
        private static String p_j015(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].base_global_cooldown); }
        private static String p_j025(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].component_data[1].calculation_function(rl)); }
        private static String p_j035(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].component_data[0].calculation_function(rl)); }
        private static Objects.Spell S275(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Flow(owner, setup, unique_id_override); }
        /// <summary>
        /// Decreases by 0.7 per level: 15 at rl 0, 8 at rl 10. It crosses zero between rl 21 and rl
        /// 22 with no clamp.
        /// </summary>
        private static float c307(int rl) { return 15f - 0.7f * rl; }
        private static float c308(int rl) { return 15f - 0.7f * rl; }
        /// <summary>
        /// 1.3 + 0.07 * 10 = 2.0, and the paired line that follows gives 1.6 at the same level.
        /// </summary>
        private static float c309(int rl) { return 1.3f + 0.07f * rl; }
        private static float c310(int rl) { return 1.3f + 0.03f * rl; }
        private static float c311(int rl) { return 8f + 0.5f * rl; }
        private static float c312(int rl) { return 8f + 0.5f * rl; }
        private static String p_j045(int rl) { return Objects.MasterSpellObject.master_spell_list[268].name; }
        private static String p_j055(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[268].component_data[2].calculation_function(rl)); }
        private static String p_j065(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[268].component_data[0].calculation_function(rl)); }
        private static String p_j075(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[268].base_global_cooldown); }
        private static String p_j085(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[268].component_data[1].calculation_function(rl)); }
        private static Objects.Spell S276(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Gust(owner, setup, unique_id_override); }
        private static float c313(int rl) { return 6f + 0.3f * rl; }
        private static float c314(int rl) { return 6f + 0.3f * rl; }
        /// <summary>
        /// 150 + 10 * 10 = 250. Float literals keep this in float arithmetic, unlike the int form
        /// used for the similar pair higher up.
        /// </summary>
        private static float c315(int rl) { return 150f + 10f * rl; }
        private static float c316(int rl) { return 150f + 10f * rl; }
        /// <summary>
        /// At rl 10 this gives 110, and the next function gives 90.
        /// </summary>
        private static float c317(int rl) { return 60f + 5f * rl; }
        private static float c318(int rl) { return 60f + 3f * rl; }
        private static String p_j095(int rl) { return Objects.MasterSpellObject.master_spell_list[154].name; }
        private static String p_k005(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].base_cooldown); }
        private static String p_k015(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].base_global_cooldown); }
        private static String p_k025(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].component_data[1].calculation_function(rl)); }
        private static String p_k035(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].component_data[0].calculation_function(rl)); }
        private static String p_k045(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].component_data[2].calculation_function(rl)); }
        private static Objects.Spell S277(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_WindAura(owner, setup, unique_id_override); }
        private static float c319(int rl) { return 5f + 0.3f * rl; }
        private static float c320(int rl) { return 5f + 0.3f * rl; }
        /// <summary>
        /// 2.6 + 0.3 * 10 = 5.6.
        /// </summary>
        private static float c321(int rl) { return 2.6f + 0.3f * rl; }
    }
}
