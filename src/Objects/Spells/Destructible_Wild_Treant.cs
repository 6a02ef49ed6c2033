/*
 * Defines a static, destructible obstacle that turns into a live treant enemy when destroyed. The
 * constructor registers art, particles and break sounds, then builds a static body from a texture
 * and tags it with this object. Die spawns and activates an Enemy_Wild_Treant at the same spot,
 * adds it to the screen and the current room, and locks the room. Power level raises its hit
 * points, and it drops nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Destructible_Wild_Treant : Destructible
    {

        public Destructible_Wild_Treant(PhysicsGameScreen screen, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {

            unique_object_id = 13;

            screen_source = screen;

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "enemies/temp/treant_destructible" });
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = .2f;


            base_density = 1;
            base_hp = 20;
            // The collision shape comes from the rock_medium texture, not from the treant
            // animation drawn above.
            body = uber_Misc.CreateBodyFromTexture(screen_source.ScreenManager.Content.Load<Texture2D>("UI/Destructibles/rock_medium"), screen_source, base_density, 1f);
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat9;
            // UserData points back to this object so that collision handlers can find it from the
            // fixture's body.
            body.UserData = this;
        }

        public override void Die()
        {
            // Only runs while remove_me is false.
            if (!remove_me)
            {
                // The position is read before base.Die, so the enemy appears where the obstacle
                // stood.
                Vector2 pos = body.Position;

                base.Die();

                Enemy_Wild_Treant enemy = new Enemy_Wild_Treant(screen_source, -1);

                // The new enemy is set up in order: content first (which creates its body), then
                // position, then FinalizeSetup, then Activate.
                enemy.LoadContent();
                enemy.body.Position = pos;
                enemy.FinalizeSetup();
                enemy.Activate();

                // awarded_xp is set to true on the spawned enemy.
                enemy.awarded_xp = true;

                // The enemy is registered both as a screen object and as a room enemy. The room is
                // locked only if it is not locked already.
                screen_source.objects.Add(enemy);
                screen_source.current_room.enemies.Add(enemy);
                if (!screen_source.current_room.locked)
                {
                    screen_source.current_room.Lock();
                }
            }
        }


        public override void ApplyPowerLevel()
        {
            // Each power level adds 2 hit points to base_hp, and current and max hit points are
            // reset to match. For example, power level 3 gives 20 + 6 = 26.
            base_hp += 2 * power_level;
            current_hp = base_hp;
            max_hp = current_hp;
        }

        public override void InitDropTable()
        {
            // Leaves the drop table empty.
            ClearDropTable();
        }
    }
}
