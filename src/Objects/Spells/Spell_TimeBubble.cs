/*
 * Implements a spell that drops a Time Bubble buff placer at the position GetInstantCastPosition
 * gives for the spell's cast range, and adds it to the screen's object list. Setup registers the
 * fire sound and a puddle particle under objects. The cooldown is component 1 scaled by the
 * owner's cooldown.
 */
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_TimeBubble : Spell
    {
        public Spell_TimeBubble(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.TimeBubble, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/time_bubble");
            s_fire_volume = 0.15f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/time_bubble", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            //First and foremost!
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.0f; //Cannot shoot, just return.
            }
            Vector2 position = GetInstantCastPosition(spell_data.cast_range);
            //First create and set up the bullet for firing.
            Spell_TimeBubble_Buff_Placer bullet = new Spell_TimeBubble_Buff_Placer(
                    this, position, -1, null);
            bullet.FinalizeSetup(); //MUST BE CALLED BEFORE BULLETS CAN BE SHOT!!!
            // The placer goes to the screen's object list rather than to this spell's bullets
            // list.
            screen_source.objects.Add(bullet);

            // Returns the global cooldown after a cast, and 0 when the spell is not ready.
            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            // Example: component 1 = 6 with an owner cooldown of 0.5 gives 3. With no owner the
            // multiplier is 1, so the result is 6.
            return GetComponent(this, 1) * (owner == null ? 1.0f : owner.GetCurrentCooldown());
        }
    }
}
