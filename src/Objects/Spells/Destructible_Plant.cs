/*
 * Static, breakable plant with a physics body built from its sprite asset. While alive and
 * damaged, every Update adds a fixed amount of hp, capped at max_hp, and fires a heal particle at
 * the plant. ApplyPowerLevel raises that per-update amount, and InitDropTable sets its rune and
 * healthpack drops.
 */
#region File Description
#endregion
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Runers.ScreenSystem;

using Runers.Objects.Spells;

using Runers;
using Runers.Objects;

using Runers.Utilities;

using ProjectMercury.Emitters;
using ProjectMercury;

using Krypton;
using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

#endregion

namespace Runers.Objects.Spells
{
    class Destructible_Plant : Destructible
    {
        /// <summary>
        /// Hp restored per Update call, not scaled by elapsed time, so regeneration speed follows
        /// the update rate.
        /// </summary>
        float regen_rate = 0.025f;
        /// <summary>
        /// Stays -1 until the constructor registers the heal particle.
        /// </summary>
        int particle_heal = -1;

        public Destructible_Plant(PhysicsGameScreen screen, Vector2 position, int unique_id_override)
            : base(unique_id_override)
        {
            unique_object_id = 4;
            // Must be assigned before any Register call below, since each one goes through
            // screen_source.
            screen_source = screen;

            texture_idle = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "UI/Destructibles/plant_medium" });
            utm.SetStandardAnimation(texture_idle);

            death_particle = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            // Registered at OverObjects depth so the heal effect draws above the plant.
            particle_heal = screen_source.RegisterPEMParticle("particles/xml/destructible_plant_heal", ParticleDepth.OverObjects);


            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die4 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break4");
            s_die5 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break5");
            s_die_volume = 0.2f;

            base_density = 1;
            base_hp = 10;
            // Full health at spawn: current_hp and max_hp both become base_hp, which is 10.
            current_hp = base_hp;
            max_hp = current_hp;
            // Loads the body from the same asset path as the idle sprite, with base_density 1.
            body = screen_source.LoadBodyFromTexture("UI/Destructibles/plant_medium", base_density, 1);
            body.IsStatic = true;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat9;
            // UserData points back to this object so collision handlers can reach it from the
            // body.
            body.UserData = this;
        }

        public override void ApplyPowerLevel()
        {
            // Adds 0.005 per power level; for example, power_level 2 gives 0.025 + 0.010 = 0.035
            // hp per update.
            regen_rate = 0.025f + 0.005f * power_level;
        }

        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(1, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(1, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(2, DropTable.DropHealthpack);
        }

        /// <summary>
        /// The base update runs first; a null body means no regeneration and no heal particle.
        /// </summary>
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null && current_hp < max_hp)
            {
                // Clamps at max: with current_hp 9.99 and max 10, 9.99 + 0.025 would pass 10, so
                // hp becomes exactly 10.
                if (current_hp + regen_rate > max_hp)
                    current_hp = max_hp;
                else
                    current_hp += regen_rate;
                // Fires on every update in which hp was below max, so the effect keeps playing for
                // as long as the plant heals.
                screen_source.TriggerPEMParticle(particle_heal, MyPositionInPixels);
            }
        }
    }
}
