/*
 * Implements a spell whose `Setup` fills the caster buff list once, with a root buff and a snare,
 * then gives the snare its particle. `Shoot` applies those caster buffs and then puts a fresh
 * snare on every entity victim within a range taken from spell component 2, centred on the owner.
 */
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Root : Spell
    {
        public Spell_Root(Updatable owner, bool setup, int unique_id_override)
            : base(101, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;

            s_explode = owner.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;


            // Guarded so that running `Setup` again does not add duplicate buffs.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Root_Buff(this, -1));
                applies_on_caster.Add(new Spell_Root_Buff_Snare(this, -1));
            }

            // Index 1 is the snare added above; its particle is re-registered on every `Setup`.
            if(applies_on_caster.Count > 1)
            applies_on_caster[1].SetParticle(screen_source.RegisterPEMParticle("particles/xml/root"));

        }

        public override float GetCurrentRange()
        {
            // Range comes from component 2 of this spell instead of `spell_data.cast_range`.
            return GetComponent(this, 2);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;


            // Each target hit gets its own snare instance; victim types follow from
            // `shooter_category`.
            uber_Misc.AOEHit(screen_source, owner, owner.body.Position, GetCurrentRange(),
                delegate(Updatable source, Updatable target)
                {
                    Spell_Root_Buff_Snare temp = new Spell_Root_Buff_Snare(this, -1);
                    temp.SetParticle(screen_source.RegisterPEMParticle("particles/xml/root"));
                    uber_Misc.ApplyBuffSimple(target, temp);
                },GetPotentialEntityVictimTypes());

            return GetCurrentGlobalCooldown();
        }
    }
}
