/*
 * Spawns a quest pickup at a random point in the current room. Setup registers the cast and pickup
 * sounds. Shoot checks readiness and creates the pickup with component 0's value, builds its
 * physical object at the chosen point and adds it to the screen objects. It then plays the cast
 * sound at the owner.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    class Spell_Quest : Spell
    {
        public Spell_Quest(Updatable owner, bool setup, int unique_id_override) : base(302, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/quest_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/quest_explode");
            s_explode_volume = 0.1f;
        }

        /// <summary>
        /// Returns 0 when not ready; otherwise it returns the global cooldown.
        /// </summary>
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            Vector2 point = screen_source.current_room.RandomPointInRoom();

            // Component 0 is passed to the pickup, and -1 means no unique id override.
            Pickup_Quest quest = new Pickup_Quest(this, GetComponent(this, 0), -1);
            quest.CreatePhysicalObject(point);
            screen_source.objects.Add(quest);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
