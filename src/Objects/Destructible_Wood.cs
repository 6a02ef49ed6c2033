/*
 * Breakable wooden obstacle. The constructor loads its sprite, break particle and five break
 * sounds, then builds a static Farseer body from the same texture in collision category Cat9 and
 * hooks the body's collisions to this object. Hit points grow with power level, and the drop table
 * holds two rune entries and a healthpack.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;

namespace Runers.Objects
{
    class Destructible_Wood : Destructible
    {
        public Destructible_Wood(PhysicsGameScreen screen, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = (int)Enums.MasterDestructibleList.Wood;
            screen_source = screen;

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "UI/Destructibles/destructible_wood" });
            utm.SetStandardAnimation(texture_idle);
            death_particle = screen_source.RegisterPEMParticle("particles/xml/destructible_wood_break", ParticleDepth.UnderObjects);

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = .2f;

            base_density = 1.0f;
            body = screen_source.LoadBodyFromTexture("UI/Destructibles/destructible_wood", base_density);
            // Static, so hits never move it; UserData points back to this object so collision code
            // can reach the destructible from a fixture.
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += this.CollisionEvent;
            body.CollisionCategories = Category.Cat9;
            body.UserData = this;
        }

        public override void ApplyPowerLevel()
        {
            // For example, power_level 3 gives 10 + 2 * 3 = 16, which also becomes current and max
            // hp, so the object starts at full health.
            base_hp = 10 + 2 * power_level;
            current_hp = base_hp;
            max_hp = current_hp;
        }

        public override void InitDropTable()
        {
            // Cleared first, so calling InitDropTable again rebuilds the three entries instead of
            // adding more.
            ClearDropTable();

            drop_table.AddEntry(1f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(1f, DropTable.DropRune, new RuneDropperData(0));
            // The healthpack has weight 2 against weight 1 for each rune entry.
            drop_table.AddEntry(2f, DropTable.DropHealthpack);
        }
    }
}
