using System.Xml.Serialization;


namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        /// <summary>
        /// The rank argument is unused; this text reads the fixed base cooldown of entry 314, so
        /// every rank shows the same value.
        /// </summary>
        private static string hpe(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[314].base_cooldown); 
        }
        
        
        private static string hpf(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[314].base_global_cooldown); 
        }
        
        
        /// <summary>
        /// Unlike the base values, this one goes through the component's own calculation function,
        /// so the text changes with rank.
        /// </summary>
        private static string hpg(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[314].
                component_data[1].calculation_function(rl)); 
        }
        
        
        /// <summary>
        /// Factory used to build the spell instance for a caster; owner, setup flag and id override
        /// are passed through unchanged.
        /// </summary>
        private static Objects.Spell hph(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_ChaosBolt(owner, setup, unique_id_override);
        }
        
        
        /// <summary>
        /// Rank scaling drops 3.5 per rank from 45, so it reaches zero at rank 12.86 and goes
        /// negative from rank 13 on; rank 4 gives 31. The paired method has the same formula, so
        /// changing one without the other splits the two values apart.
        /// </summary>
        private static float hpi(int rl) { return 45f - 3.5f * (float)rl; }
        
        
        /// <summary>
        /// Same formula as the method above it, kept as a separate delegate; rank 2 gives 45 - 7 =
        /// 38.
        /// </summary>
        private static float hpj(int rl) { return 45f - 3.5f * (float)rl; }
        
        
        /// <summary>
        /// The text methods from here on read spell entry 45 and bullet entry 29; both indices have
        /// to name the same spell for the values shown to match it.
        /// </summary>
        private static string hpk(int rl) 
        { 
            return Objects.MasterSpellObject.master_spell_list[45].name; 
        }
        
        
        private static string hpl(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].base_damage); 
        }
        
        
        private static string hpm(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].base_bullet_speed);
        }
        
        
        private static string hpn(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].duration); 
        }
        
        
        private static string hpo(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].base_density); 
        }
        
        
        private static string hpp(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].base_bullet_size); 
        }
        
        
        private static string hpq(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[45].base_cooldown); 
        }
        
        
        private static string hpr(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[45].base_global_cooldown); 
        }
        
        
        private static string hps(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[45].component_data[0].calculation_function(rl)); 
        }
        
        
        private static Objects.Spell hpt(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_ParticleSpray(owner, setup, unique_id_override);
        }
        
        
        /// <summary>
        /// Buff hook that intentionally does nothing for this spell.
        /// </summary>
        private static void hpu(Objects.Buff b)
        {
        }


        /// <summary>
        /// Falls by 2.5 per rank from 35, so rank 10 gives 10 and rank 14 gives 0; higher ranks
        /// yield negative values.
        /// </summary>
        private static float hpv(int rl) { return 35f - 2.5f * (float)rl; }


        private static float hpw(int rl) { return 35f - 2.5f * (float)rl; }


        /// <summary>
        /// This pair has the same base but different slopes, 0.03 here against 0.005 in the next
        /// method; at rank 10 they give 0.6 and 0.35.
        /// </summary>
        private static float hpx(int rl) { return .3f + .03f * (float)rl; }


        private static float hpy(int rl) { return .3f + .005f * (float)rl; }


        /// <summary>
        /// Same pattern of a faster and a slower slope on one base: rank 10 gives 0.2 here and 0.15
        /// in the next method.
        /// </summary>
        private static float hpz(int rl) { return .1f + .01f * (float)rl; }


        private static float hqa(int rl) { return .1f + .005f * (float)rl; }


        /// <summary>
        /// Text methods for spell entry 166, whose bullet values come from bullet entry 103.
        /// </summary>
        private static string hqb(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[166].name;
        }


        private static string hqc(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[103].base_damage);
        }


        private static string hqd(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[103].base_bullet_speed);
        }


        /// <summary>
        /// Takes component 1, while the last method of this group takes component 0; the order of
        /// components is set by the spell entry, not by this file.
        /// </summary>
        private static string hqe(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[166].component_data[1].calculation_function(rl));
        }


        private static string hqf(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[103].base_density);
        }


        private static string hqg(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[166].component_data[2].calculation_function(rl));
        }


        private static string hqh(int rl)
        {
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[166].base_cooldown);
        }


        private static string hqi(int rl)
        {
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[166].base_global_cooldown);
        }


        private static string hqj(int rl)
        {
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[166].component_data[0].calculation_function(rl));
        }


        private static Objects.Spell hqk(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Splash(owner, setup, unique_id_override);
        }


        private static float hql(int rl) { return 3.5f + .3f * (float)rl; }


        private static float hqm(int rl) { return 3.5f + .3f * (float)rl; }


        private static float hqn(int rl) { return .55f + .04f * (float)rl; }


        private static float hqo(int rl) { return .55f + .04f * (float)rl; }


        /// <summary>
        /// Spell entry 46 pairs with bullet entry 18.
        /// </summary>
        private static string hqp(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[46].name;
        }


        private static string hqq(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[46].component_data[0].calculation_function(rl));
        }


        private static string hqr(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[18].base_bullet_speed);
        }


        private static string hqs(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[46].component_data[1].calculation_function(rl));
        }


        private static string hqt(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[18].base_density);
        }


        private static string hqu(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[18].
                base_bullet_size);
        }


        private static string hqv(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[46].base_cooldown);
        }


        private static string hqw(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[46].base_global_cooldown);
        }


        private static Objects.Spell hqx(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_HellfireEnchantment(owner, setup, unique_id_override);
        }


        private static float hqy(int rl) { return 1f + .1f * (float)rl; }


        private static float hqz(int rl) { return 1f + .05f * (float)rl; }


        private static float hra(int rl) { return 1f + .1f * (float)rl; }


        private static float hrb(int rl) { return 1f + .05f * (float)rl; }


        /// <summary>
        /// Falls 0.25 per rank from 5, so it reaches zero at rank 20; rank 4 gives 4.
        /// </summary>
        private static float hrc(int rl) { return 5f - .25f * (float)rl; }


        private static float hrd(int rl) { return 5f - .25f * (float)rl; }


        /// <summary>
        /// Spell entry 283 pairs with bullet entry 194; this group shows no base cooldown, only the
        /// global cooldown.
        /// </summary>
        private static string hre(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[283].name;
        }


        private static string hrf(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[283].component_data[0].calculation_function(rl));
        }


        private static string hrg(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[194].base_bullet_speed);
        }


        private static string hrh(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[194].duration);
        }


        private static string hri(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[194].base_density);
        }


        private static string hrj(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[283].component_data[1].calculation_function(rl));
        }


        private static string hrk(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[283].component_data[2].calculation_function(rl));
        }


        private static string hrl(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[283].base_global_cooldown);
        }


        private static Objects.Spell hrm(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_HellfireEnchantmentVictim(owner, setup, unique_id_override);
        }


        /// <summary>
        /// The Flicker factory has no text methods beside it in this group.
        /// </summary>
        private static Objects.Spell hrn(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Flicker(owner, setup, unique_id_override);
        }


        private static float hro(int rl) { return  6f + .7f * (float)rl; }


        private static float hrp(int rl) { return 6f + .4f * (float)rl; }


        /// <summary>
        /// Drops 0.1 per rank from 1, so it is 0 at rank 10 and negative past it; float rounding
        /// can leave a tiny nonzero value at rank 10.
        /// </summary>
        private static float hrq(int rl) { return 1f - .1f * (float)rl; }


        private static float hrr(int rl) { return 1f - .1f * (float)rl; }


        /// <summary>
        /// Grows one per rank from 11, twice the slope of the next method; at rank 6 the two give
        /// 17 and 14.
        /// </summary>
        private static float hrs(int rl) {  return  11f + 1f * (float)rl; }


        private static float hrt(int rl) {  return  11f + .5f * (float)rl; }


        /// <summary>
        /// Spell entry 207 pairs with bullet entry 137; this group shows no global cooldown.
        /// </summary>
        private static string hru(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[207].name;
        }


        private static string hrv(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[207].component_data[0].calculation_function(rl));
        }


        private static string hrw(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[137].base_bullet_speed);
        }


        private static string hrx(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[137].duration);
        }


        private static string hry(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[137].base_density);
        }


        private static string hrz(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[137].
                base_bullet_size);
        }


        private static string hsa(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[207].base_cooldown);
        }


        private static string hsb(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[207].component_data[1].calculation_function(rl));
        }


        private static string hsc(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[207].component_data[2].calculation_function(rl));
        }


        private static Objects.Spell hsd(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Hail(owner, setup, unique_id_override);
        }


        private static float hse(int rl) { return .7f + .07f * (float)rl; }


        private static float hsf(int rl) { return .7f + .05f * (float)rl; }


        private static float hsg(int rl) { return 3f + .19f * (float)rl; }


        private static float hsh(int rl) { return 3f + .19f * (float)rl; }


        /// <summary>
        /// Spell entry 48 pairs with bullet entry 19; component 1 is read before component 0 here.
        /// </summary>
        private static string hsi(int rl) {
            return Objects.MasterSpellObject.master_spell_list[48].name;
        }


        private static string hsj(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[19].base_damage);
        }


        private static string hsk(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[19].base_bullet_speed);
        }


        private static string hsl(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[19].duration);
        }


        private static string hsm(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[48].component_data[1].calculation_function(rl));
        }


        private static string hsn(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[48].component_data[0].calculation_function(rl));
        }


        private static string hso(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[48].
                base_cooldown);
        }


        private static string hsp(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[48].
                base_global_cooldown);
        }


        private static Objects.Spell hsq(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_KineticBolt(owner, setup, unique_id_override);
        }


        private static float hsr(int rl) {  return 4.5f + .4f * (float)rl; }


        private static float hss(int rl) { return 4.5f + .4f * (float)rl; }


        /// <summary>
        /// Spell entry 42 pairs with bullet entry 15.
        /// </summary>
        private static string hst(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[42].name;
        }


        private static string hsu(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[42].component_data[0].calculation_function(rl));
        }


        private static string hsv(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[15].base_bullet_speed);
        }


        private static string hsw(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[15].duration);
        }


        private static string hsx(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[15].base_density);
        }


        private static string hsy(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[15].base_bullet_size);
        }


        private static string hsz(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[42].base_cooldown);
        }


        private static string hta(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[42].base_global_cooldown);
        }


        private static Objects.Spell htb(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Rebound(owner, setup, unique_id_override);
        }


        private static float htc(int rl) { return 4.5f + .4f * (float)rl; }


        private static float htd(int rl) { return 4.5f + .4f * (float)rl; }


        /// <summary>
        /// Shrinks 0.015 per rank from 0.5; rank 10 gives 0.35, and it only reaches zero near rank
        /// 33.
        /// </summary>
        private static float hte(int rl) { return .5f - .015f * (float)rl; }


        private static float htf(int rl) { return .5f - .015f * (float)rl; }


        /// <summary>
        /// Computed in integer arithmetic before the implicit conversion to float; rank 3 gives 180
        /// here and 165 in the next method.
        /// </summary>
        private static float htg(int rl) { return 150 + 10 * rl; }


        private static float hth(int rl) { return 150 + 5 * rl; }


        /// <summary>
        /// Spell entry 224 pairs with bullet entry 151; the components are read in the order 0, 2,
        /// 1.
        /// </summary>
        private static string hti(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[224].name;
        }


        private static string htj(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].component_data[0].calculation_function(rl));
        }


        private static string htk(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].component_data[2].calculation_function(rl));
        }


        private static string htl(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[151].duration);
        }


        private static string htm(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[151].base_density);
        }


        private static string htn(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[151].base_bullet_size);
        }


        private static string hto(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].base_cooldown);
        }


        private static string htp(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].base_global_cooldown);
        }


        private static string htq(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].component_data[1].calculation_function(rl));
        }


        private static Objects.Spell htr(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_TemporalRepeater(owner, setup, unique_id_override);
        }


        private static float hts(int rl) {  return 2.5f + .2f * (float)rl; }


        private static float htt(int rl) {  return 2.5f + .2f * (float)rl; }


        private static float htu(int rl) {  return 20f + 1f * (float)rl; }


        private static float htv(int rl) {  return 20f + 1f * (float)rl; }


        /// <summary>
        /// Loses 0.1 per rank from 4, reaching zero at rank 40; rank 5 gives 3.5.
        /// </summary>
        private static float htw(int rl) { return 4f - .1f * (float)rl; }


        private static float htx(int rl) { return 4f - .1f * (float)rl; }


        /// <summary>
        /// Spell entry 250 pairs with bullet entry 169.
        /// </summary>
        private static string hty(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[250].name;
        }


        private static string htz(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].component_data[0].calculation_function(rl));
        }


        private static string hua(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_bullet_list[169].base_bullet_speed);
        }


        private static string hub(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_bullet_list[169].duration);
        }


        private static string huc(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_bullet_list[169].base_density);
        }


        private static string hud(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[169].base_bullet_size);
        }


        private static string hue(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].base_cooldown);
        }


        private static string huf(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].base_global_cooldown);
        }


        private static string hug(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].component_data[1].calculation_function(rl));
        }


        private static string huh(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].component_data[2].calculation_function(rl));
        }


        private static Objects.Spell hui(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Supernova(owner, setup, unique_id_override);
        }


        private static float huj(int rl) {  return 3f + .6f * (float)rl; }


        private static float huk(int rl) {  return 3f + .3f * (float)rl; }


        private static float hul(int rl) {  return 12f + 1f * (float)rl; }


        private static float hum(int rl) {  return 12f + .3f * (float)rl; }
        
        
        /// <summary>
        /// Grows 2 per rank here against 1 per rank in the next method; rank 5 gives 30 and 25.
        /// </summary>
        private static float hun(int rl) {  return 20f + 2f * (float)rl; }


        private static float huo(int rl) {  return 20f + 1f * (float)rl; }


        /// <summary>
        /// Spell entry 139 uses only component values and has no bullet entry.
        /// </summary>
        private static string hup(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[139].name;
        }


        private static string huq(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].component_data[2].calculation_function(rl));
        }


        private static string hur(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].component_data[0].calculation_function(rl));
        }


        private static string hus(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].component_data[1].calculation_function(rl));
        }


        private static string hut(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].base_cooldown);
        }


        private static string huu(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].base_global_cooldown);
        }


        private static Objects.Spell huv(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_FlashFreeze(owner, setup, unique_id_override);
        }


        private static float huw(int rl) {  return 2f + .2f * (float)rl; }


        private static float hux(int rl) {  return 2f + .1f * (float)rl; }


        private static float huy(int rl) {  return 15f + 1f * (float)rl; }


        private static float huz(int rl) {  return 15f + 1f * (float)rl; }


        /// <summary>
        /// Falls 0.03 per rank from 0.7; rank 10 gives 0.4, and it reaches zero past rank 23.
        /// </summary>
        private static float hva(int rl) { return .7f - .03f * (float)rl; }


        private static float hvb(int rl) { return .7f - .03f * (float)rl; }


        /// <summary>
        /// Spell entry 133 begins here.
        /// </summary>
        private static string hvc(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[133].name;
        }


        private static string hvd(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[133].component_data[0].calculation_function(rl));
        }
    }
}
