/*
 * Defines a spell that loads its sounds, sword texture and trail particle in Setup, then on each
 * ready cast launches one ice sword bullet along the owner's current facing.
 */
using System.Collections.Concurrent;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Content;

namespace Runers.Objects.Spells
{
    class Spell_Ice_Sword : Spell
    {
        public Spell_Ice_Sword(Updatable owner, bool setup, int unique_id_override)
            : base(50, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_sword_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/ice_sword_hit");
            s_explode_volume = 0.05f;
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/ice_sword");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/ice_sword_trail");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) return 0;
            // The bullet aims by the owner's body rotation, not the mouse, and gets no cast data.
            Spell_Ice_Sword_Bullet new_spell = new Spell_Ice_Sword_Bullet(this, owner.body.Rotation, -1, null);
            new_spell.FinalizeSetup();
            bullets.Add(new_spell);

            // Returns 0 when the cast was not ready, otherwise the current global cooldown.
            return GetCurrentGlobalCooldown();
        }
    }
}
