/*
 * Creates a breakable rock whose look and collision shape both come from a random 16-pixel tile of
 * the current screen tileset. It is a static body in the destructibles category (Cat9). UserData
 * points back to the object so collision code can reach it. Power level raises its hit points, and
 * destroying it can drop runes or a health pack.
 */
using Microsoft.Xna.Framework;

using Runers.ScreenSystem;
using Runers.Utilities;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Destructible_CaveRock32 : Destructible
    {
        public Destructible_CaveRock32(PhysicsGameScreen screen, Vector2 position, int unique_id_override) : base(unique_id_override)
        {
            unique_object_id = 1;

            screen_source = screen;

            // The same rectangle r drives both the sprite and the body shape below, so they always
            // match.
            Rectangle r = TilesetLibrary.GetRandomDestructible16(screen_source.tileset);
            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, screen_source.tileset.texture_path, new Vector2(8, 8), new Rectangle[1] { r });
            // Scale 1.5 matches the scale passed to LoadBodyFromTextureSheet, keeping the sprite
            // and the physics shape the same size.
            utm.SetScale(texture_idle, 1.5f);
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            base_density = 1f;
            base_hp = 10;

            // Pixel rectangle values are turned into tile units by dividing by 16. For example, r
            // = (32, 48, 16, 16) gives column 2, row 3, one tile wide and one tall.
            body = screen_source.LoadBodyFromTextureSheet(screen_source.tileset.texture, 16, 16, r.X / 16, r.Y / 16, r.Width / 16, r.Height / 16, base_density, 1.5f);
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat9; //Destructibles
            body.UserData = this;
        }

        /// <summary>
        /// base_hp is changed in place, so each call adds again. At power level 3, hp goes from 10
        /// to 16, and current and max hp are both set to 16.
        /// </summary>
        public override void ApplyPowerLevel()
        {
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
