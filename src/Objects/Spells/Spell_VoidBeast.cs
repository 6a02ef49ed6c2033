/*
 * Defines a spell whose every successful cast ends the bullets it already has with Die(false),
 * then launches one new void beast bullet along the owner's facing.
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
    class Spell_VoidBeast : Spell
    {
        public Spell_VoidBeast(Updatable owner, bool setup, int unique_id_override)
            : base(285, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/void_beast_shoot");
            s_fire_volume = 0.1f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/void_beast_hit");
            s_fire2_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/void_beast_expire");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/void_beast_explode");
        }
        public override float Shoot()
        {
            // Returns 0 when the current room has no objects of the types this spell can hit,
            // before readiness and buffs are checked, so nothing is applied or spent.
            if (screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes()).Count == 0) return 0;
            if (!CheckReadyAndApplybuffs()) return 0;
            
            
                foreach (Bullet b in bullets)
                {
                    b.Die(false);
                }
            
                Spell_VoidBeast_Bullet new_spell = new Spell_VoidBeast_Bullet(this, owner.body.Rotation, -1, null);
                new_spell.FinalizeSetup();
                bullets.Add(new_spell);




                return GetCurrentGlobalCooldown();
        }
    }
}
