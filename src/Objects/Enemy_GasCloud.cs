/*
 * A gas cloud enemy that sets its stats in the constructor and registers its particles and on-hit
 * hook in LoadContent. Its combat comes from one configured behavior plus a Spell_Pusher. While it
 * has a body, each Update triggers its ambient particle at its pixel position, and each hit
 * triggers a hurt particle.
 */
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;

namespace Runers.Objects
{
    class Enemy_GasCloud : Enemy
    {
        int particle_exist;
        int particle_hurt;

        public Enemy_GasCloud(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Gas Cloud";
            
            base.unique_object_id = 15;

            base_move_speed = 10;
            base_hp = 16;
            base_density = 100f;
            body_size = 0.3f;
            xp = 4;
            entity_type = Enums.EntityType.Elemental;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // RegisterPEMParticle returns an int handle, and the handles stored here are what
            // TriggerPEMParticle is given later in Update and OnHitUnique.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            particle_exist = screen_source.RegisterPEMParticle("particles/enemy_xml/gas_cloud");
            particle_hurt = screen_source.RegisterPEMParticle("particles/enemy_xml/gas_cloud_hurt");

            // Binds OnHitUnique so that whatever invokes on_hit_unique_function triggers the hurt
            // particle registered just above.
            this.on_hit_unique_function = new OnHitUniqueFunction(this.OnHitUnique);
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.AddSpell(new Spell_Pusher(this, false, -1), 1, 1.3f);
            // Flags on behaviors[0] pick the closest hostile as target, face it and move relative
            // to it, strafing once within the preferred distance of 15.
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].moves_regarding_target = true;

            bm.behaviors[0].strafe_if_in_preffered_distance = true;
            bm.behaviors[0].preferred_distance = 15f;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventWallsOnly(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The body can be null, so the ambient particle is only triggered while one exists,
            // and it is re-triggered every Update rather than started once.
            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle_exist, MyPositionInPixels);
            }
        }

        void OnHitUnique()
        {
            screen_source.TriggerPEMParticle(particle_hurt, MyPositionInPixels);
        }

        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champions keep the three base entries and gain four more, including a combiner entry
            // and a RuneDropperData(2) entry the base table lacks.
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
