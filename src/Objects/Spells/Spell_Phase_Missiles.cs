/*
 * A spell (data id 86) that on each ready cast fires a pair of Spell_Phase_Missiles_Bullet toward
 * the mouse position: one built with true and one with false. Setup registers the fire and explode
 * sounds and the particle trail that the bullets use. Shoot returns the global cooldown, or 0 when
 * the spell could not be cast.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Phase_Missiles : Spell
    {
        public Spell_Phase_Missiles(Updatable owner, bool setup, int unique_id_override)
            : base(86, owner, setup, unique_id_override)
        {
        }

        public override void Setup() {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/phase_missiles_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/phase_missiles_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/phase_missiles");
        }
        public override float Shoot() {
            // When CheckReadyAndApplybuffs fails, no sound plays, no bullets spawn and 0 is
            // returned.
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);
            
            Vector2 mouse_pos = GetMousePositionMeters();
            // Both bullets share this single SpellCastData.
            SpellCastData cast_data = CreateSpellCastData();

            Spell_Phase_Missiles_Bullet left = new Spell_Phase_Missiles_Bullet(this, mouse_pos, true, -1, cast_data);
            // Each bullet must be finalized before it joins the bullets list.
            left.FinalizeSetup();
            bullets.Add(left);

            Spell_Phase_Missiles_Bullet right = new Spell_Phase_Missiles_Bullet(this, mouse_pos, false, -1, cast_data);
            right.FinalizeSetup();
            bullets.Add(right);
            return GetCurrentGlobalCooldown();
        }
    }
}
