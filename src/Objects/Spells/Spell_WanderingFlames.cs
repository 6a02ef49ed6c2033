/*
 * Defines a spell that registers its fire sound and a puddle particle drawn beneath objects. On
 * each ready cast it launches one wandering flames bullet along the owner's facing and returns the
 * global cooldown.
 */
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
using Krypton.Lights;
using Runers.ScreenSystem;
using System.Collections.Concurrent;

namespace Runers.Objects.Spells
{
    class Spell_WanderingFlames : Spell
    {
        public Spell_WanderingFlames(Updatable owner, bool setup, int unique_id_override)
            : base(182, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/wandering_flames", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) return 0;
            // The bullet gets -1 as its id override and no cast data, matching the other
            // single-bullet spells.
            Spell_WanderingFlames_Bullet new_spell = new Spell_WanderingFlames_Bullet(this, owner.body.Rotation, -1, null);
            new_spell.FinalizeSetup();
            bullets.Add(new_spell);





            return GetCurrentGlobalCooldown();
        }
    }
        
}
