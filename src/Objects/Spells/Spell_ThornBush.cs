/*
 * Spell type 204 that places thorn bush destructibles at the mouse and keeps them in bush_list,
 * capped by spell component 0 rounded. Shoot builds the bush first so its body can be tested for
 * overlap, and disposes that body on any rejection. Update kills bushes whose index exceeds the
 * rounded cap and drops bushes from the list once they are marked removed.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ThornBush : Spell
    {
        /// <summary>
        /// Bushes placed by this spell that are not yet removed; Shoot compares its count with the
        /// cap.
        /// </summary>
        List<Spell_ThornBush_Destructible> bush_list = new List<Spell_ThornBush_Destructible>();

        public Spell_ThornBush(Updatable owner, bool setup, int unique_id_override)
            : base(204, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/stone_place");
            this.s_fire_volume = 0.1f;

            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/stone_place");
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);

            for (int i = 0; i < this.bush_list.Count; i++)
            {
                // With a rounded cap of 2, bushes at index 3 and above are told to die, and
                // indices 0 to 2 are kept.
                if (i > uber_Misc.Round(this.GetComponent(this, 0)))
                        this.bush_list[i].Die();

                if (this.bush_list[i].remove_me)
                {
                    // Stepping i back after RemoveAt keeps the bush that moved into slot i from
                    // being skipped.
                    this.bush_list.RemoveAt(i);
                    i--;
                }
            }
        }

        public override float Shoot()
        {
            Vector2 mouse = this.GetMousePositionMeters();

            // Created before the checks because BodyContactsObject needs its body.
            Spell_ThornBush_Destructible a = new Spell_ThornBush_Destructible(this, mouse, -1);

            // Test different things that would disallow placement.
            if (!this.ready || this.bush_list.Count >= uber_Misc.Round(this.GetComponent(this, 0)))
            {
                // Each rejection disposes the probe bush's body, which already exists in the
                // world.
                a.body.Dispose();
                return 0.0f;
            }

            if (!this.screen_source.current_room.InsideRoomBounds(mouse, 0.5f))
            {
                a.body.Dispose();
                return 0.0f;
            }

            UpdatableType[] types ={UpdatableType.Enemy, UpdatableType.Player, UpdatableType.Pickup, UpdatableType.Bullet, UpdatableType.Destructible};
            // Any overlap with an enemy, player, pickup, bullet or destructible in the current
            // room blocks placement.
            bool colliding = a.BodyContactsObject(this.screen_source.current_room.GetAllObjects(types), types);

            if (colliding || this.SpellCastFizzles())
            {
                a.body.Dispose();
                return 0.0f;
            }

            // Cooldown is started by hand here because this spell does not call
            // CheckReadyAndApplybuffs.
            this.fire_time = this.screen_source.time.gameTime;
            this.current_cooldown = this.GetCurrentCooldown();
            this.ready = false;

            a.FinalizeSetup();
            this.bush_list.Add(a);

            this.screen_source.objects.Add(a);

            this.screen_source.TriggerPEMParticle(this.particle_explosion, a.MyPositionInPixels);
            this.screen_source.PlaySEMSoundEffect(a.body.Position, this.s_fire, this.s_fire_volume, 0);

            return this.GetCurrentGlobalCooldown();
        }
    }
}
