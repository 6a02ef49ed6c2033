/*
 * A spell that, on each ready cast, first detonates and kills every earlier PressureBlast bullet
 * still in this spell's list, then fires one new blast along the caster's facing. Recasting
 * therefore sets off the previous blasts before the next one leaves.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

using Runers.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_PressureBlast : Spell
    {
        public Spell_AirBoss2_PressureBlast(Updatable owner, bool setup, int unique_id_override) :
            base(441, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //Load sfx
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/pressure_blast_explode");
            s_explode_volume = 0.1f;

            //Load particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/pressure_blast_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/pressure_blast_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            // Only bullets of the PressureBlast type are affected. ExplodeMe runs before
            // Die(false), so each old blast gets its explosion before it is removed.
            if (bullets.Count > 0)
            {
                //Kill all previous bombs
                foreach (Bullet b in bullets)
                {
                    if (b is Spell_AirBoss2_PressureBlast_Bullet)
                    {
                        (b as Spell_AirBoss2_PressureBlast_Bullet).ExplodeMe();
                        (b as Spell_AirBoss2_PressureBlast_Bullet).Die(false);
                    }

                }
            }


            //Spawn an explosion
            {
                // The new bullet is added after the loop, so it is not detonated by the same cast.
                Spell_AirBoss2_PressureBlast_Bullet proj = new Spell_AirBoss2_PressureBlast_Bullet(this, owner.body.Rotation, -1, null);
                proj.FinalizeSetup();
                bullets.Add(proj);

                return GetCurrentGlobalCooldown();
            }
        }
    }
}
