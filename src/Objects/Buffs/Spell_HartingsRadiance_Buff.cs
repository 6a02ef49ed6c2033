/*
 * Models a buff from a buff placer that scales the afflicted object's cooldown, global cooldown,
 * move speed and bullet speed by how near it stands to the placer's center. TotalRecalculateCustom
 * caches components 0 and 1 as full-strength values, and Clone carries them over. CallBackApplied
 * then blends each stat from 1 toward those values.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_HartingsRadiance_Buff : Buff
    {
        private float original_component_0 = 0;
        private float original_component_1 = 0;
        public Spell_HartingsRadiance_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[172];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override Buff Clone()
        {
            Spell_HartingsRadiance_Buff b = new Spell_HartingsRadiance_Buff(source);
            Copy(b);
            b.original_component_0 = original_component_0;
            b.original_component_1 = original_component_1;
            return b;
        }
        public override void TotalRecalculateCustom()
        {
            original_component_0 = GetComponent(0);
            original_component_1 = GetComponent(1);
        }

        public static void CallBackApplied(Buff b)
        {
            Updatable u = b.afflicted_updatable;
            Updatable source_ = (b.source as BuffPlacer).spell_source.owner;
            BuffPlacer bp = b.source as BuffPlacer;
            Spell_HartingsRadiance_Buff h = b as Spell_HartingsRadiance_Buff;
            if (u.body == null)
                return;
            // Ratio is 1 at the placer's center, 0 at distance current_bullet_size and negative
            // beyond it. Example: size 4 and distance 1 give 0.75, so a component 0 of 0.5 yields
            // a cooldown of Lerp(1, 0.5, 0.75) = 0.625.
            float ratio = 1 - Vector2.Distance(bp.body.Position, u.body.Position) / bp.current_bullet_size;
            h.cooldown = MathHelper.Lerp(1, h.original_component_0, ratio);
            h.global_cooldown = MathHelper.Lerp(1, h.original_component_0, ratio);
            h.move_speed = MathHelper.Lerp(1, h.original_component_1, ratio);
            h.bullet_speed = MathHelper.Lerp(1, h.original_component_1, ratio);
        }
    }
}
