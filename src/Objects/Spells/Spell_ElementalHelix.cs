/*
 * Fires a pair of bolts, one water and one fire, from the owner along its current rotation, after
 * Setup registers the shoot and explode sounds and the water, fire and explosion particles.
 */
using Runers;
using Runers.Utilities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;


namespace Runers.Objects.Spells
{
    class Spell_ElementalHelix : Spell
    {
        public Spell_ElementalHelix(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.ElementalHelix, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            // Sound and particle handles go into the base Spell fields so they can be played back
            // later.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_helix_shoot");
            s_fire_volume = 0.15f;
            
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_helix_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/elementalhelix_water_bolt");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/elementalhelix_fire_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
        }

        public override float Shoot()
        {
            // When the spell isn't ready the call returns 0 with no sound or bullets; otherwise it
            // returns the global cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

            // Both bullets get the same owner rotation and are finalized before being added to
            // bullets, so the pair starts together on one heading.
            Bullet b = new Spell_ElementalHelix_BulletWater(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            Bullet b2 = new Spell_ElementalHelix_BulletFire(this, owner.body.Rotation, -1, null);
            b2.FinalizeSetup();
            bullets.Add(b2);

            return this.GetCurrentGlobalCooldown();
        }
    }
}
