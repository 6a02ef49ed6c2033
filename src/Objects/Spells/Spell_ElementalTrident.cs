/*
 * Elemental Trident casting, which fires a volley of six bullets along the owner's facing. Each
 * bullet gets left, fire and center flags. The four off-centre bullets cover every left/right and
 * fire/water pairing. The two centred ones are left-fire and right-water. Setup stores the water
 * bolt trail in particle_trail, the fire bolt trail in particle_trail2, and a fireball explosion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ElementalTrident : Spell
    {
        public Spell_ElementalTrident(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ElementalTrident, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_trident_shoot");
            s_fire_volume = 0.2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/elemental_trident_explode");
            s_explode_volume = 0.14f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/elementalhelix_water_bolt");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/elementalhelix_fire_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) { return 0; }

            // The fire sound plays once for the whole volley, at the owner, before any bullet
            // exists.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

            Spell_ElementalTrident_Bullet b = new Spell_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            // The flags are assigned between construction and FinalizeSetup, so anything a bullet
            // derives from them has to happen at finalization or later.
            b.left = true;
            b.fire = true;
            b.center = true;
            b.FinalizeSetup();
            bullets.Add(b);
            // b is reused for the next bullet. The previous one is already stored in bullets, so
            // it is not lost.
            b = new Spell_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = false;
            b.fire = false;
            b.center = true;
            b.FinalizeSetup();
            bullets.Add(b);
            b = new Spell_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = false;
            b.fire = true;
            b.center = false;
            b.FinalizeSetup();
            bullets.Add(b);
            b = new Spell_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = false;
            b.fire = false;
            b.center = false;
            b.FinalizeSetup();
            bullets.Add(b);
            // These last two are the left-side off-centre pair: fire here and water next. Together
            // with the two right-side ones, they complete the four off-centre combinations.
            b = new Spell_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = true;
            b.fire = true;
            b.center = false;
            b.FinalizeSetup();
            bullets.Add(b);
            b = new Spell_ElementalTrident_Bullet(this, owner.body.Rotation, -1, null);
            b.left = true;
            b.fire = false;
            b.center = false;
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
