/*
 * A mud bullet that plays the spell's fire sound when created. Its speed and duration are spell
 * components scaled by the cast data and by the spell's own duration. When it dies, it leaves a
 * buff placer at its last position, so its death is what places the mud effect.
 */
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
using ProjectMercury.Emitters;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_MudSlide_Bullet : Bullet
    {     
        public Spell_MudSlide_Bullet(Objects.Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) 
            : base((int)Utilities.Enums.MasterBulletList.MudSlideBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
 
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 0) * spell_source.GetCurrentBulletDuration();
        }

        public override void Die(bool expired)
        {
            // A second Die call on a bullet already marked for removal returns here, so only one
            // placer is ever spawned per bullet.
            if (remove_me) return;
            // The placer takes the body position before CleanBody runs below, so it lands where
            // the bullet ended.
            Spell_MudSlide_Buff_Placer mud_buff_placer = new Spell_MudSlide_Buff_Placer(spell_source, body.Position, -1, spell_cast_data);
            // The placer is finalized before it is added to the screen's object list, so it is
            // fully set up once it becomes part of that list.
            mud_buff_placer.FinalizeSetup();
            screen_source.objects.Add(mud_buff_placer);

            // Setting the flag before CleanBody makes any later Die call hit the guard above.
            remove_me = true;
            CleanBody();
        }
    }
}
