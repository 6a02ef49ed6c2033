/*
 * Each cast places a DangerZone buff placer at the cursor position, given in world meters, instead
 * of firing a projectile. The placer goes into the screen's object list, so its lifetime is
 * handled there rather than in this spell's bullets list. Setup registers the puddle particle as
 * the trail, drawn under objects, along with the fire and explode sounds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_DangerZone : Spell
    {
        public Spell_DangerZone(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.DangerZone, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vacuum_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/danger_zone_puddle", ParticleDepth.UnderObjects);
        }

        public override float Shoot() //Use the spell
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The real mouse position is taken first and is replaced only when a demo player is
            // driving the spell.
            Vector2 mouse_position = GetMousePositionMeters();
            // A demo player supplies a scripted cursor in screen coordinates. The camera converts
            // it to world space so it matches the meters that GetMousePositionMeters returns.
            if (player_owner != null && player_owner.demo)
            {
                mouse_position = screen_source.Camera.ConvertScreenToWorld(new Vector2(player_owner.demo_cursor.X, player_owner.demo_cursor.Y));
            }

            Spell_DangerZone_Buff_Placer bullet_source = new Spell_DangerZone_Buff_Placer(this, mouse_position, -1, null);
            bullet_source.FinalizeSetup();
            // The placer is added to screen_source.objects rather than to bullets, so this spell's
            // bullet handling never sees it.
            screen_source.objects.Add(bullet_source);

            return GetCurrentGlobalCooldown();
        }
    }
}
