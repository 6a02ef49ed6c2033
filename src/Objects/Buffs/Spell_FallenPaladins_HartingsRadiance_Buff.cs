/*
 * Defines a buff whose cooldown, global cooldown, move speed and bullet speed multipliers scale
 * with how close the afflicted object stands to the placer that applied it. The constructor takes
 * its base data from entry 258 of the master buff list and keeps the placer as the source. Clone
 * copies the two target values into the copy. The static applied callback recomputes all four
 * multipliers from the current distance between the placer's body and the afflicted body.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_FallenPaladins_HartingsRadiance_Buff : Buff
    {
    /// <summary>
    /// Multipliers reached at the placer's center: 0.8 for both cooldowns and 1.2 for both speeds.
    /// </summary>
    float original_component_0 = 0.8f, original_component_1 = 1.2f;
    public Spell_FallenPaladins_HartingsRadiance_Buff(Updatable source)
    {
        buff_data = MasterSpellObject.master_buff_list[258];
        source_type = UpdatableType.Buffplacer;
        this.source = source;
    }


    public override Buff Clone()
    {
        Spell_FallenPaladins_HartingsRadiance_Buff a = new Spell_FallenPaladins_HartingsRadiance_Buff(source);
        Copy(a);
        a.original_component_0 = original_component_0;
        a.original_component_1 = original_component_1;
        return a;
    }

    public static void CallBackApplied(Buff b)
    {
        Updatable buffee = b.afflicted_updatable;
        Updatable caster = ((BuffPlacer)b.source).spell_source.owner;
        BuffPlacer source = b.source as BuffPlacer;
        Spell_FallenPaladins_HartingsRadiance_Buff _b = b as Spell_FallenPaladins_HartingsRadiance_Buff;

        // Without a body there is no position to measure, so the multipliers keep their previous
        // values.
        if (buffee.body == null) //Anti-nonsense
            return;

        // Closeness is 1 at the placer's center and 0 at a distance equal to its current bullet
        // size. For example, size 2 and distance 0.5 give 0.75, so cooldown lerps to 1 + (0.8 − 1)
        // × 0.75 = 0.85 and move speed to 1.15.
        float final_science_value = 1.0f - (Vector2.Distance(source.body.Position, buffee.body.Position) / ((BuffPlacer)source).current_bullet_size);
        _b.cooldown = MathHelper.Lerp(1.0f,_b.original_component_0, final_science_value);
        _b.global_cooldown = MathHelper.Lerp(1.0f, _b.original_component_0, final_science_value);
        _b.move_speed = MathHelper.Lerp(1.0f, _b.original_component_1, final_science_value);
        _b.bullet_speed = MathHelper.Lerp(1.0f, _b.original_component_1, final_science_value);


    }
    }
}
