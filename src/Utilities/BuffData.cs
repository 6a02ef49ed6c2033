using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;

namespace Runers.Utilities
{
    /// <summary>
    /// The template of a buff: the base values a Buff copies in TotalRecalculate, its icons and
    /// texts, and the callbacks that give a buff its own behaviour. The entries of
    /// MasterSpellObject.master_buff_list are BuffData; each applied Buff works on its own DeepCopy.
    /// </summary>
    public class BuffData
    {
        public delegate void BuffCallbackFunction(Buff buff);
        public delegate void UpdateDescriptionsFunction(Buff buff);
        public delegate void PowerLevelApplyFunction(BuffData buff_data, int power_level);

        public int unique_object_id;
        public Enums.BuffType buffType;

        public List<Texture2D> icons = new List<Texture2D>();
        public List<string> icon_descriptions = new List<string>();
        public string custom_status_text = "";

        public bool unique = true;
        public bool from_placer;
        public bool permanent;
        public int counter;
        public int particle_update = -1;

        public int[] rune_levels = new int[10];
        public int[] unclamped_rune_levels = new int[10];

        public float dot_damage;
        public float dot_duration;
        public float buff_duration;

        // Multipliers: 1 leaves the stat unchanged.
        public float move_speed = 1;
        public float density = 1;
        public float cooldown = 1;
        public float damage_output = 1;
        public float damage_input = 1;
        public float bullet_size = 1;
        public float bullet_speed = 1;
        public float bullet_density = 1;
        public float accuracy = 1;
        public float global_cooldown = 1;
        public float bullet_duration = 1;
        public float crit_damage_input = 1;
        public float crit_damage_output = 1;
        public float knockback = 1;
        public float fizzle_chance;

        public List<int> spell_lock = new List<int>();
        public Buff.BuffStatus status_effects = Buff.BuffStatus.None;

        public Buff.BuffReactionType reaction_type = Buff.BuffReactionType.None;
        public Buff.BuffReactionFunction reaction;
        public bool reaction_expires;
        public Buff.BuffReactionFunctionHealthLoss reaction_health_loss;

        public BuffCallbackFunction callback_applied;
        public BuffCallbackFunction callback_removed;
        public BuffCallbackFunction callback_step;
        public BuffCallbackFunction callback_tick;
        /// <summary>
        /// When set, replaces the icon texts built from the buff's current stats.
        /// </summary>
        public UpdateDescriptionsFunction update_descriptions;
        public PowerLevelApplyFunction power_level_apply_function;

        /// <summary>
        /// A copy whose lists and arrays are its own, so an applied buff can change its texts and
        /// levels without touching the master list entry.
        /// </summary>
        public BuffData DeepCopy()
        {
            BuffData copy = (BuffData)MemberwiseClone();
            copy.icons = new List<Texture2D>(icons);
            copy.icon_descriptions = new List<string>(icon_descriptions);
            copy.rune_levels = (int[])rune_levels.Clone();
            copy.unclamped_rune_levels = (int[])unclamped_rune_levels.Clone();
            copy.spell_lock = new List<int>(spell_lock);
            return copy;
        }
    }
}
