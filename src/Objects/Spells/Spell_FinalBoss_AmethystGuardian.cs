/*
 * Boss spell that summons an amethyst guardian at an instant cast position within cast range.
 * Shoot builds the summon first so that its body can be tested. A spot outside the room, an
 * overlap with any enemy, player, pickup, bullet or destructible, or a fizzled cast each discard
 * that body and return 0 without starting the cooldown. Only a cast that passes every check
 * records its fire time and cooldown, activates the summon and adds it to the screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Collision;
using UberLibrary;
using Runers.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_AmethystGuardian : Spell
    {
        #region Construction

        public Spell_FinalBoss_AmethystGuardian(Updatable owner, bool setup, int unique_id_override) :
            base(470, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/amethyst_guardian_spawn");
            s_fire_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/stone_place");
        }

        #endregion

        #region Spell Casting

        //Cast an Amethyst Guardian at the cast position
        public override float Shoot()
        {
            // Readiness is tested directly here, and the cooldown fields are set by hand further
            // down instead of through CheckReadyAndApplybuffs.
            if (!ready)
                return 0f;

            //Check if the cast is valid
            Vector2 cast_position = GetInstantCastPosition(spell_data.cast_range);
            Summon_FinalBoss_AmethystGuardian summon = new Summon_FinalBoss_AmethystGuardian(this, cast_position, -1);

            // Because the checks are chained with else-if and ||, SpellCastFizzles is only reached
            // once the position is inside the room and overlaps nothing.
            if (!screen_source.current_room.InsideRoomBounds(cast_position, 0.5f))
            {
                // The constructor already made a body, so every rejected cast must clean it up
                // before returning.
                summon.CleanBody();
                return 0f;
            }
            else if (summon.BodyContactsObject(screen_source.current_room.GetAllObjects(new UpdatableType[] { 
                UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Pickup, 
                UpdatableType.Bullet, UpdatableType.Destructible }), new UpdatableType[] { 
                UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Pickup, 
                UpdatableType.Bullet, UpdatableType.Destructible })  || SpellCastFizzles())
            {
                summon.CleanBody();
                return 0f;
            }
            
            // Cooldown state changes only after all checks pass, so a rejected placement leaves
            // the spell ready for the next call.
            fire_time = screen_source.time.gameTime;
            current_cooldown = GetCurrentCooldown();
            ready = false;

            //Make the summon
            summon.LoadContent();
            // The steps run in this order before the summon joins screen_source.objects:
            // LoadContent, position, FinalizeSetup, Activate.
            summon.body.Position = cast_position;
            summon.FinalizeSetup();
            summon.Activate();

            //Register the summon
            screen_source.objects.Add(summon);

            //If this is the players summon, tell the player
            if (player_owner != null)
                ((Player)owner).summons.Add(summon);

            screen_source.TriggerPEMParticle(particle_explosion, summon.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_fire, this.s_fire_volume, this.s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
