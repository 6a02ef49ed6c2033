/*
 * Runs an untargetable wandering enemy that carries a large fire-pit hazard. LoadContent creates
 * the hazard and adds it to the screen's objects, and Update moves the hazard's body onto the
 * puddle's body each frame. Its behavior picks a fresh random point in the room each time it
 * arrives, and Die takes the hazard down with it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Krypton.Lights; 
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_FlamePuddle : Enemy
    {
        /// <summary>
        /// Owned by this enemy: created in LoadContent and set to null once Die has killed it.
        /// </summary>
        Hazard_Firepit_Large hazard;

        public Enemy_FlamePuddle(PhysicsGameScreen source, int unique_id_override )
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryFlamePuddleName;
            unique_object_id = 161;
            base_move_speed = 17;
            base_hp = 100;
            base_density = 100;
            body_size = 0.3f;
            entity_type = EntityType.None;
            // No collision category, immune to forces and untargetable, so only its behavior moves
            // it.
            collision_category_override = Category.None;
            immune_to_forces = true;
            targetable = false;
        }

        public override void LoadContent()
        {
            base.LoadContent();            

            CreateStandardBody();

            // Created at Vector2.Zero with no cast data; Update moves it onto the puddle from the
            // first frame.
            hazard = new Hazard_Firepit_Large(screen_source, Vector2.Zero, -1, null);
            hazard.LoadContent();
            hazard.FinalizeSetup();
            screen_source.objects.Add(hazard);

            LoadLight(screen_source, screen_source.mLightTexture, 120f, Color.LightPink, 1f, 1, ShadowType.Illuminated, true, true);       

        }

        public override void Die(Hittable killer = null)
        {
            // The remove_me check keeps a second Die from running the death twice; nulling the
            // hazard also stops Update from moving it.
            if (!remove_me)
            {
                if (hazard != null)
                {
                    hazard.Die();
                    hazard = null;
                }
                base.Die(killer);
            }
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.AddSpell(new Spell_Kindle(this, false, -1), 1, 0, -1, -1, 0, 1); bm.AddSpell(new Spell_Variant_Burn(this, false, -1), 1, 0, -1, -1, 0, 1);

            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = true;

            // Each time the behavior starts, the puddle gets a new random destination in the
            // current room.
            bm.behaviors[0].arriving_callback = delegate(Behavior b)
            {
                b.move_to_point = screen_source.current_room.RandomPointInRoom(2f);
            };
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Only wall contacts are handled here.
            return this.CollisionEventWallsOnly(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Both checks are needed because the hazard or its body can be gone.
            if (hazard != null && hazard.body != null)
            {
                hazard.body.Position = body.Position;
            }
        }
    }
}
