/*
 * Creates a destructible statue that stays fixed in place and works through two spells registered
 * on its BehaviorManager. Its single behavior cannot move and starts targeting the statue itself.
 * Update pins the body to the position it held on the first update after the body existed, undoing
 * any displacement each frame. Casting shows a separate frame through the timed cast texture
 * function.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Runers.Framework;
using Krypton;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Krypton.Lights;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Mystic_Statue : Enemy
    {
        int behavior_Idle;

        public Enemy_Mystic_Statue(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryMysticStatueName;
            unique_object_id = 119;

            base_hp = 42;
            base_density = 100000;

            immune_to_forces = true;

            body_size = 1;

            xp = 12;

            entity_type = EntityType.Destructible;

            immune_to_forces = true;

            debuff_immune = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die_volume = 0.17f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit3");
            s_hit_volume = 0.09f;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/statue/mystic_statue", 48, 0, 96, 0, 4, 4, new Vector2(24, 66), new Point[] { new Point(0, 0) });
            // The cast frame comes from the same sheet as the idle frame, with the second Point
            // coordinate 2 instead of 0.
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/statue/mystic_statue", 48, 0, 96, 0, 4, 4, new Vector2(24, 66), new Point[] { new Point(0, 2)});
            utm.SetStandardAnimation(texture_down);

            die_sound_function = new DieSoundFunction(DieSoundFunction3);
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);

            // Only down-facing idle and cast frames exist, so this cast function is given
            // texture_cast_down to swap in.
            spell_cast_texture_function = SpellCastTextureFunction1DTimed;

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, ShadowType.Occluded, true, true);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Idle = bm.AddBehavior();

            // Both spells are registered with the same first extra argument, 1; they differ in the
            // second, 1.3 versus 0.
            bm.AddSpell(new Spells.Spell_ReactivePillar(this, false, -1), 1, 1.3f);
            bm.AddSpell(new Spells.Spell_Arcane_Watchers(this, false, -1), 1, 0);

            bm.behaviors[behavior_Idle].title = "Wander";
            // The title reads "Wander", but the behavior cannot move, so the statue only stands in
            // place.
            bm.behaviors[behavior_Idle].can_move = false;
            // With new_target_requires_null_target set and the target preset to the statue itself,
            // the behavior starts with a non-null target.
            bm.behaviors[behavior_Idle].new_target_requires_null_target = true;
            bm.behaviors[behavior_Idle].target = this;
        }
        

        /// <summary>
        /// Vector2.Zero marks the position as not yet captured. A body that sits exactly at the
        /// origin simply recaptures zero each frame, with the same result.
        /// </summary>
        Vector2 origin_position = Vector2.Zero;
        public override void Update(RunersTime time)
        {
            // The base update runs first, so any movement it applies is overwritten by the reset
            // below in the same frame.
            base.Update(time);

            // fix position forever
            if (body != null)
            {
                if (origin_position == Vector2.Zero)
                {
                    origin_position = body.Position;
                }

                // Rewritten every frame: if something pushed the body 0.2 units to the right, it
                // is put back on origin_position before the next frame.
                body.Position = origin_position;
            }
        }

        

        /// <summary>
        /// Same rebuild as the other destructibles: the base entries always, and the champion
        /// entries only if is_champion is set when this is called.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData(1));// 2% to drop a random powered beneficial
            drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData(0));// 3% to drop a random beneficial
            drop_table.AddEntry(7.0f, DropTable.DropHealthpack); // 7% to drop a healthpack

            if(is_champion)
            {
                drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData( 0 )); // 10% to drop a random beneficial
                drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2)); // 5% to drop a random prismatic
                drop_table.AddEntry(5.0f, DropTable.DropHealthpack); // 5% to drop a healthpack
            }
        }
    }
}
