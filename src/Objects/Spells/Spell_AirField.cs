/*
 * Casts an air field at the mouse position. After the ready and buff checks pass, a buff placer is
 * created, finalized and added to the screen's objects.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_AirField : Spell
    {
        public Spell_AirField(Updatable owner, bool setup, int unique_id_override)
            : base(180, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            this.s_fire_volume = .25f;

            this.particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/air_field");
        }

        public override float Shoot()
        {
            // When the spell is not ready, Shoot returns 0 and nothing is placed.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Vector2 mouse_position = GetMousePositionMeters();

            // The placer gets a cast_data of null and the mouse position in meters.
            Spell_AirField_Buff_Placer b = new Spell_AirField_Buff_Placer(this, mouse_position, -1, null);
            b.FinalizeSetup();
            screen_source.objects.Add(b);

            // A successful cast returns the global cooldown rather than this spell's own cooldown.
            return GetCurrentGlobalCooldown();
        }
    }
}
