/*
 * Builds a static, breakable cave rock entirely in its constructor. It picks a random sprite from
 * the screen's tileset, registers it along with a death particle and five break sounds, then
 * builds a physics body shaped from that same sprite region. Power level later raises its hit
 * points, and its drop table has three entries.
 */
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Destructible_CaveRock16 : Destructible
    {
        public Destructible_CaveRock16(PhysicsGameScreen screen, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 0;
            screen_source = screen;

            // Only tutorial screens give the rock its own light.
            if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Tutorial) LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1.0f, 1.0f);

            // The same random rectangle feeds both the sprite and the physics body below, so what
            // is drawn and what collides match.
            Rectangle sprite_rectangle = TilesetLibrary.GetRandomDestructible16(screen_source.tileset);

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, screen_source.tileset.texture_path,
                new Vector2(8, 8),
                new Rectangle[]{sprite_rectangle}
                );
            utm.SetScale(texture_idle, 1.5f);
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            base.base_density = 1f;
            base.base_hp = 10;

            // Pixel coordinates are divided by 16 to get tile units: a rectangle at X 32, Y 16, 16
            // wide and 32 tall becomes column 2, row 1, one tile wide and two tall.
            body = screen_source.LoadBodyFromTextureSheet(screen_source.tileset.texture, 16, 16,
                sprite_rectangle.X / 16, sprite_rectangle.Y / 16, sprite_rectangle.Width / 16, sprite_rectangle.Height / 16,
                base_density, 1.5f);
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            // UserData points back at this object so collision code holding the body can reach the
            // rock.
            body.UserData = this;
        }

        override public void ApplyPowerLevel()
        {
            // base_hp is changed in place: with 10 and power_level 3 it becomes 16, and current_hp
            // and max_hp are both set to 16; a second call would add another 6.
            base_hp += 2 * power_level;

            current_hp = base_hp;
            max_hp = current_hp;
        }

        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(1, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(1, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(2, DropTable.DropHealthpack);
        }

    }
}
