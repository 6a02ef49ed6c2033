/*
 * Implements Growing Demise, a spell that fires one bullet along the owner's facing on each ready
 * cast. Setup registers its shoot and explode sounds at volume 0.07, along with its trail and
 * explosion particles.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_Growing_Demise : Spell
    {
        public Spell_Growing_Demise(Updatable owner, bool setup, int unique_id_override)
            : base(95, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/growing_demise_shoot");
            s_fire_volume = .07f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/growing_demise_explode");
            s_explode_volume = .07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/growing_demise_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/growing_demise_explosion");
        }

        public override float Shoot()
        {
            // Returns 0 and fires nothing while the spell is not ready.
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The bullet takes the owner's current rotation as its heading and is passed no cast
            // data.
            Spell_Growing_Demise_Bullet tempbullet = new Spell_Growing_Demise_Bullet(this, owner.body.Rotation, -1, null);
            tempbullet.FinalizeSetup();
            // Adding it to bullets makes this spell own the bullet's updates.
            bullets.Add(tempbullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
