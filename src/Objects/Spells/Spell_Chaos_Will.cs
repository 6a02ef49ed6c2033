/*
 * A spell that plays its sound and particle at the owner on each ready cast. It then replaces its
 * caster buff list with one new Spell_Chaos_Will_Buff, applies it to the owner at once and returns
 * the global cooldown.
 */
using Runers;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    class Spell_Chaos_Will : Spell
    {
        #region Spell Setup Functions

        public Spell_Chaos_Will(Updatable owner, bool setup, int unique_id_override)
            : base((int)MasterSpellList.ChaosWill, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_will_shoot");
            s_fire_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/chaos_will");
        }
        #endregion

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);

            // Clearing first keeps exactly one buff in applies_on_caster per cast instead of
            // letting them accumulate.
            applies_on_caster.Clear();
            Buffs.Spell_Chaos_Will_Buff new_buff = new Buffs.Spell_Chaos_Will_Buff(this);
            // Icons and icon descriptions are cleared on the DeepCopy result rather than on the
            // entry the buff constructor took from master_buff_list.
            new_buff.buff_data = new_buff.buff_data.DeepCopy();
            new_buff.buff_data.icons.Clear();
            new_buff.buff_data.icon_descriptions.Clear();
            applies_on_caster.Add(new_buff);
            // The AppliesToCaster source list is the applies_on_caster list built just above.
            UberLibrary.uber_Misc.ApplyBuffs(owner, this, BuffSourceList.AppliesToCaster);

            return GetCurrentGlobalCooldown();
        }
    }
}
