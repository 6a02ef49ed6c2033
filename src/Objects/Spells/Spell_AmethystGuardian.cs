/*
 * Summons a guardian at the instant-cast position. Shoot builds the summon first so its body can
 * be tested, and rejects the cast if the spot is outside the room bounds, touches another object,
 * or the spell fizzles. Otherwise it starts the cooldown, finishes and activates the summon, and
 * adds it to the screen.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_AmethystGuardian : Spell
    {
        public Spell_AmethystGuardian(Updatable owner, bool setup, int unique_id_override)
            : base(242, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/amethyst_guardian_spawn");
            s_fire_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/stone_place");
        }

        public override float Shoot()
        {
            if (!ready) { return 0; }

            Vector2 cast_location = GetInstantCastPosition(spell_data.cast_range);
            Summon_AmethystGuardian summon = new Summon_AmethystGuardian(this, cast_location, -1);
            // A rejected cast disposes the unused summon's body and returns 0 without changing
            // ready or the cooldown.
            if (!screen_source.current_room.InsideRoomBounds(cast_location, 0.50f))
            { summon.body.Dispose(); return 0; }
            // Because of the short-circuit or, SpellCastFizzles is only evaluated when nothing is
            // in contact.
            if (summon.BodyContactsObject(screen_source.current_room.GetAllObjects(UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Pickup, UpdatableType.Bullet, UpdatableType.Destructible), UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Pickup, UpdatableType.Bullet, UpdatableType.Destructible) ||
                SpellCastFizzles())
            { summon.body.Dispose(); return 0; }

            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();
            ready = false;

            summon.LoadContent();
            summon.body.Position = cast_location;
            summon.FinalizeSetup();
            summon.Activate();

            screen_source.objects.Add(summon);
            // Casts by a player also record the summon in the owner's summons list.
            if (player_owner != null)
            { ((Player)owner).summons.Add(summon); }
            screen_source.TriggerPEMParticle(particle_explosion, summon.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            // A successful cast returns the global cooldown; every failure path returns 0.
            return GetCurrentGlobalCooldown();
        }

    }
}
