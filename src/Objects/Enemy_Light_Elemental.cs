/*
 * Defines a Light Elemental enemy. The constructor sets its base stats and attaches a white light.
 * LoadContent registers its death particle, three death sounds, three hurt sounds and four
 * directional walk animations, then builds the body. LoadBehaviors gives it a single Wander
 * behavior and three spells, while champions also get Light Snare and extra drop entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Krypton.Lights;
using UberLibrary;
namespace Runers.Objects
{
    class Enemy_Light_Elemental : Enemy
    {
        int behavior_Wander;
        int spell_0_Spell_Fairy_Flight;
        int spell_1_Spell_Lightwave;
        int spell_2_Spell_WispyWonder;
        int spell_3_Spell_Light_Snare;

        public Enemy_Light_Elemental(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Light Elemental";
            unique_object_id = 39;
            
            base_move_speed = 17;
            base_hp = 25;
            base_density = 60;

            body_size = 0.3f;
            xp = 6;

            entity_type = Enums.EntityType.Elemental;

            LoadLight(screen_source, screen_source.mLightTexture, 250, Color.White, 1, 1, ShadowType.Illuminated);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            // Each Register call returns an id that is kept in a field and later passed back to
            // the screen's particle and sound managers.
            particle_die = screen_source.RegisterPEMParticle("particles/enemy_xml/light_elemental_die");


            //SOUND.



            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead1");
            // Three variants each for death and for hurt, matching the three-variant sound hooks
            // assigned below; death plays at volume 0.8 and hurt at full volume.
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/light_elemental/light_hurt3");
            s_hit_volume = 1f;





            // All four directions use the same sheet, layout arguments and speed of 0.07. Each
            // direction takes three frames whose second coordinate marks its row: 0 down, 1 left,
            // 2 right, 3 up.
            texture_left =      utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/light_elemental", 16, 32, 5, 4, new Point(0, 1), new Point(1, 1), new Point(2, 1));
                                    utm.SetSpeed(texture_left, 0.07f);
                                    utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up =        utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/light_elemental", 16, 32, 5, 4, new Point(0, 3), new Point(1, 3), new Point(2, 3));
                                    utm.SetSpeed(texture_up, 0.07f);
                                    utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down =      utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/light_elemental", 16, 32, 5, 4, new Point(0, 0), new Point(1, 0), new Point(2, 0));
                                    utm.SetSpeed(texture_down, 0.07f);
                                    utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right =     utm.RegisterAnimation(screen_source.ScreenManager, "enemies/light_elemental/light_elemental", 16, 32, 5, 4, new Point(0, 2), new Point(1, 2), new Point(2, 2));
                                    utm.SetSpeed(texture_right, 0.07f);
                                    utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
                                    
            // Down is the default animation.
            utm.SetStandardAnimation(texture_down);

            // Only the hit sound, direction texture and death sound hooks are set; this enemy
            // registers no hurt or cast animations to hook in.
            on_hit_sound_function = OnHitSoundFunction3;
            
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // Called last in LoadContent, after every texture and sound is registered.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A new BehaviorManager is created, so the indices returned below all come from this
            // fresh manager.
            bm = new BehaviorManager();

            // The returned ints are indices into bm, used below to look up the behavior and kept
            // for the spells; the floats passed to AddSpell are stored as given.
            behavior_Wander = bm.AddBehavior();

            spell_0_Spell_Fairy_Flight = bm.AddSpell(new Spell_Fairy_Flight(this, false, -1), 0.3f, 1.3f);
            spell_1_Spell_Lightwave = bm.AddSpell(new Spell_Lightwave(this, false, -1), 0.3f, 1f);
            spell_2_Spell_WispyWonder = bm.AddSpell(new Spell_WispyWonder(this, false, -1), 0.3f, 1f);

            // Wander strafes with strafe_direction 0, keeps a preferred distance of 7 and
            // retargets the closest hostile; no entries are added to its can_shoot_spells.
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].strafes = true;
            bm.behaviors[behavior_Wander].strafe_direction = 0;
            bm.behaviors[behavior_Wander].preferred_distance = 7;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
        }

        public override void LoadChampionBehaviors()
        {
            // Uses the bm created in LoadBehaviors, so it must run after it; on a non-champion,
            // spell_3_Spell_Light_Snare keeps the int default 0.
            spell_3_Spell_Light_Snare = bm.AddSpell(new Spell_Light_Snare(this, false, -1), 0.3f, 1f);
        }
        
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Collision handling is passed wholly to CollisionEventWallsOnly, and its result is
            // returned unchanged.
            return CollisionEventWallsOnly(a, b, c);
        }

        public override void InitDropTable()
        {
            // Clearing first means a repeated InitDropTable call doesn't stack entries.
            ClearDropTable();

            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10f, DropTable.DropHealthpack);

            // Champions keep the three base entries and add four more, so RuneDropperData(0) and
            // the health pack each appear twice for them.
            if (is_champion)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
