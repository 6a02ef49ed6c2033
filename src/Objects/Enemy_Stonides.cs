#region File Description
//-----------------------------------------------------------------------------
// Enemy_Stonides
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;

using Runers;
using Runers.Objects;

using FarseerPhysics.Dynamics;

#endregion

namespace Runers.Objects
{
    /// <summary>
    /// Enemy set up only through base-class hooks. The constructor sets its stats, and LoadContent
    /// registers its assets and plugs in the shared sound and texture handlers. LoadBehaviors
    /// builds a single chase behavior, LoadChampionBehaviors adds one spell to it, and
    /// InitDropTable fills the drops.
    /// </summary>
    class Enemy_Stonides : Enemy
    {
        /// <summary>
        /// Holds the index that bm.AddBehavior returns, so the behavior is configured through that
        /// index rather than an assumed slot.
        /// </summary>
        int behavior_Chase;

        /// <summary>
        /// Holds the handle that bm.AddSpell returns for the champion-only spell.
        /// </summary>
        int spell_0_Spell_RumblingEarth;

        private Vector2 direction = Vector2.One;

        /// <summary>
        /// The base constructor runs first, so each assignment below overrides whatever default it
        /// left in place.
        /// </summary>
        public Enemy_Stonides(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Stonides";
            unique_object_id = 54;
            base_move_speed = 17;
            base_hp = 26;
            base_density = 300;
            damage = 1;
            body_size = 0.5f;
            xp = 3;

            entity_type = EntityType.Earthen;
        }

        public override void LoadContent()
        {
            // Base content loads first, before this class overwrites the particle, sound and
            // animation fields.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Starts with an empty spell list; the champion spell is added through bm in
            // LoadChampionBehaviors instead.
            spells = new List<Runers.Objects.Spell>();
            s_hit_volume = 0.025f;
            s_attack_volume = 0.05f;
            // Uses the same sound asset paths as Enemy_TestShroom.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Registers only one single-frame animation, as texture_down, and makes it the
            // standard one; the 1D direction updater below pairs with that single texture.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "enemies/temp/stonides" });
            utm.SetStandardAnimation(texture_down);

            // Unlike Enemy_TestShroom, no hit-texture or collision-attack handler is assigned, and
            // no melee OnCollision handler is subscribed.
            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            die_sound_function = DieSoundFunction1;

            // Called last, after the stats and handler delegates above are in place.
            CreateStandardBody();
        }


        public override void LoadBehaviors()
        {
            // Replaces any earlier manager, so every behavior is rebuilt from scratch on each
            // call.
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].zigs = false;
            // With preferred_distance 1, the enemy strafes in direction 1 once it is within that
            // distance of its target.
            bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Chase].strafe_direction = 1;
            bm.behaviors[behavior_Chase].preferred_distance = 1;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
        }

        /// <summary>
        /// Reads bm, so LoadBehaviors must already have run; without it bm would be null or stale
        /// here.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            spell_0_Spell_RumblingEarth = bm.AddSpell(new Spells.Spell_RumblingEarth(this, false, -1), 0.8f, 1.3f, -1,7,0,1);
        }

        /// <summary>
        /// When a Cat3 or Cat11 body stops touching this enemy, that bullet's instance id is
        /// removed from recently_hit_by. The cast requires any body in those categories to carry a
        /// Bullet in UserData; any other object there throws InvalidCastException.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so calling this again does not stack duplicate entries.
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            // is_champion must be set before this runs; champions keep the three base entries and
            // get four more on top.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
