/*
 * Buff placer 25, which puts a time bubble at a given position. It adds a TimeBubble buff, with
 * itself as source, to its contact list, moves its body there and plays the spell's fire sound.
 * Each update runs the base logic first. Unless that marked the placer for removal, it then emits
 * the spell's puddle particle at its position, scaled by visual_scale.
 */
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;

namespace Runers.Objects.Spells
{
    class Spell_TimeBubble_Buff_Placer : BuffPlacer
    {
        public Spell_TimeBubble_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(25, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_TimeBubble_Buff(this));
            body.Position = position;

            // Played after the move, so the sound comes from the placed spot.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, 0);
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Checked after base.Update, so no particle is emitted on the update where the placer
            // is marked for removal.
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
            }
        }
    }
}
