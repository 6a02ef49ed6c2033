/*
 * Sets up an enemy that moves relative to its closest hostile target while casting an elemental
 * helix spell. The constructor fixes base stats, and LoadContent registers particles, sounds and
 * twelve animations cut from one sprite sheet, hooks the four-direction texture and three-clip
 * sound handlers, then builds the body. LoadBehaviors registers the spell and one configured
 * behavior. InitDropTable rebuilds the drop table from scratch and adds extra entries when the
 * enemy is a champion.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_TwinMage : Enemy
    {
        /// <summary>
        /// Only stat fields are assigned here; content, handlers and the physics body are set up
        /// later in LoadContent.
        /// </summary>
        public Enemy_TwinMage(PhysicsGameScreen source, int unique_id_override)
            :base(source, unique_id_override)
        {        
           
            name = "Twin Mage";
            unique_object_id = 14;
            base_move_speed = 20f;
            base_hp = 20f;
            base_density = 1f;
            body_size = 0.5f;
            xp = 5f;

            entity_type = Enums.EntityType.Humanoid;
        }

        public override void LoadContent()
        {
            // The base load runs first, so the assignments below take effect after anything it
            // sets.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Every animation uses the same sheet and grid arguments; only the points differ.
            // Their second coordinate follows the facing consistently: 0 left, 1 right, 2 down, 3
            // up, for walk, hurt and cast alike.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(0,0),
                new Point(2,0),
                new Point(1,0)
                );
            // Walk animations cycle three points at speed 0.13, in different orders per facing,
            // e.g. left plays 0,2,1 while right plays 2,1,3.
            utm.SetSpeed(texture_left, 0.13f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(1, 3),
                new Point(3, 3),
                new Point(2, 3)
                );
            utm.SetSpeed(texture_up, 0.13f);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(1, 2),
                new Point(3, 2),
                new Point(2, 2)
                );
            utm.SetSpeed(texture_down, 0.13f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(2, 1),
                new Point(1, 1),
                new Point(3, 1)
                );
            utm.SetSpeed(texture_right, 0.13f);

            //hurt
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(3, 0)
                );
            // Hurt poses are single points held with a pause of 10, half the pause used by the
            // cast poses.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(0, 3)
                );
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
               28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(0, 2)
                );
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(0, 1)
                );
            utm.SetPause(texture_hurt_right, 10);

            //cast
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(4, 3)
                );
            // Cast poses all use first coordinate 4 and a pause of 20.
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
               28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(4, 1)
                );
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
                28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(4, 2)
               );
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/twin_mage/twin_mage_sprite_sheet",
               28, 2, 36, 2, 5, 4, new Vector2(-1f, -1f),
                new Point(4, 0)
                );
            utm.SetPause(texture_cast_left, 20);

            utm.SetStandardAnimation(texture_down);

            // The three-clip sound functions match the three die and three hit clips registered
            // above, and the 4D texture functions match the four facing sets.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is created last, after all particles, sounds and animations are registered.
            CreateStandardBody();

        }

        public override void LoadBehaviors()
        {
            // A new manager per call replaces any earlier one, so repeated calls do not stack
            // behaviors.
            bm = new BehaviorManager();

            // The spell is built with setup false and id override -1; the numeric timing values
            // are passed to AddSpell as given.
            bm.AddSpell(new Spells.Spell_ElementalHelix(this, false, -1),
                    1.00f, 1.5f,
                    -1f, -1f,
                    0.0f,//pause after behavior
                    1.0f);
        
                // AddBehavior must come first because the following lines index behaviors[0].
                bm.AddBehavior();
                bm.behaviors[0].look_at_target = true;
                bm.behaviors[0].new_target_closest_hostile = true;
                bm.behaviors[0].moves_regarding_target = true;
                bm.behaviors[0].strafe_if_in_preffered_distance = true;
                // The flags make the mage pick its closest hostile, face it and move relative to
                // it, strafing once within the preferred distance of 28.
                bm.behaviors[0].preferred_distance = 28f;
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            ClearDropTable();
            
            //2 runes
            drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData());
            // The rune entry is added twice, giving two separate rune entries with value 5.
            drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData());

            drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropHealthpack));

            //if champion double rune drop.
            if (is_champion)
            {
                // Champions get four more entries; the combiner entry carries the argument 2
                // instead of rune dropper data.
                drop_table.AddEntry(50f, new DropTable.DropFunction(DropTable.DropCombiner), 2);
                drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData());
                drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData());
                drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropHealthpack));
            }
        }
    }
}
