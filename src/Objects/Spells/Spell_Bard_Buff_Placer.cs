/*
 * Buff placer that carries a Spell_Bard_Buff, applied to whatever it contacts. On creation it
 * takes the given direction, positions its body, plays the spell's fire sound there and uses the
 * spell's trail particle as its hazard effect. Each Update moves it onto the casting spell's
 * owner, so the buff area travels with the caster.
 */
#region File Description
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using Runers.ScreenSystem;

using Runers;
using Runers.Objects;

using ProjectMercury.Emitters;

using Runers.Utilities;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;

using FarseerPhysics.SamplesFramework;

using Krypton;
using Krypton.Lights;

#endregion

namespace Runers.Objects.Spells
{
    class Spell_Bard_Buff_Placer : BuffPlacer
    {

        public Spell_Bard_Buff_Placer(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(2, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // Adds the buff to applies_on_contact.
            applies_on_contact.Add(new Buffs.Spell_Bard_Buff(this));
            SetDirectionRotationStandard(direction_radians);
            // The body is positioned before the sound below, which plays at body.Position.
            SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            hazard_particle = spell_source.particle_trail;
        }

        /// <summary>
        /// Runs the base update first; after that, the owner and its body are checked so the placer
        /// is not moved once marked for removal or when the owner has no body.
        /// </summary>
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me && spell_source.owner != null && spell_source.owner.body != null)
                body.Position = spell_source.owner.body.Position;
        }
    }
}
