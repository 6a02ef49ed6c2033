/*
 * A spell that, once ready, fires one SandSpray bullet. It aims at the nearest valid victim within
 * 100 units if one is found, and otherwise along the caster's facing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

using Runers.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_SandSpray_Swirl : Spell
    {
        public Spell_AirBoss2_SandSpray_Swirl(Updatable owner, bool setup, int unique_id_override) :
            base(438, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            //Load sfx
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flash_chill");
            s_fire_volume = 0.07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/airboss2/sand_spray_swirl");
         }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            
            float direction = owner.body.Rotation;
            // The search is limited to the current room and to the entity types
            // GetPotentialEntityVictimTypes returns. If none is in range, target is null.
            Updatable target = screen_source.current_room.FindNearestUpdatable(owner.body.Position, 100.0f, GetPotentialEntityVictimTypes());
            if (target != null && target.body != null)
            {

                // The facing set above is replaced by the angle of GetVectorToVector, called with
                // the target's position first and the owner's position second.
                direction = uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(target.body.Position, owner.body.Position));
                
            }

            // No cast-data snapshot is passed (null), so the bullet depends on the spell itself
            // for its data.
            Spell_AirBoss2_SandSpray_Swirl_Bullet proj = new Spell_AirBoss2_SandSpray_Swirl_Bullet(this, direction, -1, null);
            proj.FinalizeSetup();

            bullets.Add(proj);

            return GetCurrentGlobalCooldown();
        }
    }
}
