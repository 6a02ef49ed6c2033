/*
 * Magma Pit placer: buff placer type 17 placed at a given position. It applies a Magma Pit buff to
 * whatever touches it, plays the spell's fire sound with no cooldown, and shows the spell's puddle
 * particle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_MagmaPit_Buff_Placer : BuffPlacer
    {
        public Spell_MagmaPit_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data) : 
			base(17, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Runers.Objects.Buffs.Spell_MagmaPit_Buff(this));
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,0);
            hazard_particle = spell_source.particle_placer_puddle;
        }

        /// <summary>
        /// Size is component 0 times the cast's bullet size, so 1.5 times 2 gives 3.
        /// </summary>
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }
    }
}
