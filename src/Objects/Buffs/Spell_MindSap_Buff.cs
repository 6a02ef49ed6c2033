/*
 * Gives a buff that lowers spell cooldowns when its holder shoots. The constructor loads entry 114
 * of the master buff list and registers a trigger sound. TotalRecalculateCustom reads the
 * reduction fraction and the duration from components. The static BuffReactionOnShoot then cuts
 * the cooldown of each spell owned by the applying spell's owner, using the firing spell's current
 * cooldown times that fraction.
 */
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_MindSap_Buff : Buff
    {
        /// <summary>
        /// Fraction of the firing spell's current cooldown taken off each of the owner's spells. It
        /// is filled from component 0 in TotalRecalculateCustom.
        /// </summary>
        private float cooldown_factor = 0;
        private int sound = -1;

        public Spell_MindSap_Buff(Updatable source):base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[114];
            this.source_type = UpdatableType.Spell;
            this.source = source;
            this.sound = source.screen_source.RegisterSEMSoundEffect("sfx/spells/mind_sap_trigger");
        }

        public override Buff Clone()
        {
            Spell_MindSap_Buff b = new Spell_MindSap_Buff(this.source);
            this.Copy(b);
            b.cooldown_factor = this.cooldown_factor;
            return b;
        }

        public override void TotalRecalculateCustom()
        {
            this.cooldown_factor = this.GetComponent(0);
            this.buff_duration = this.GetComponent(2);
        }

        public static void BuffReactionOnShoot(Buff b, Updatable target, ref Updatable source)
        {
            Spell_MindSap_Buff mindsap = b as Spell_MindSap_Buff;
            // The spells reduced belong to the owner of the spell that applied this buff, not to
            // the target argument.
            Updatable m = (mindsap.source as Spell).owner;
            foreach (Spell s in m.spells)
            {
                if (s != null)
                {
                    // Example: the firing spell has 4 s of current cooldown and the factor is
                    // 0.25, so every non-null spell loses 1 s. The sound plays once for each spell
                    // reduced.
                    s.current_cooldown -= (source as Spell).current_cooldown * mindsap.cooldown_factor;
                    m.screen_source.PlaySEMSoundEffect(m.body.Position, mindsap.sound, 0.03f, 0);
                }
            }
        }
    }
}
