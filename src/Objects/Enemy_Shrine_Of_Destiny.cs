/*
 * A stationary miniboss statue whose health grows with the current level. Anything touching it in
 * collision category Cat2 is thrown to a random spot in the room. It casts three spells plus a
 * periodic shield. LoadContent registers its particles, sounds and animations and builds the body
 * whose collision handler does the throwing, while LoadBehaviors wires the spells into a
 * BehaviorManager. The shield callback keeps at most one live Enemy_Shrine_Shield by refilling an
 * existing one instead of spawning another.
 */
using FarseerPhysics.SamplesFramework;
namespace Runers.Objects
{
    using Krypton.Lights;
    using Runers.Framework;
    using Runers.Objects.Spells;
    using Runers.ScreenSystem;
    using Runers.Utilities;
    using static Runers.Utilities.Enums;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UberLibrary;

    /// <summary>
    /// The enemy object whose primary purpose in life is to hax the player away to horrible places
    /// </summary>
    internal class Enemy_Shrine_Of_Destiny : Enemy
    {
        /// <summary>
        /// Zero-based tier taken from Globals.current_level and clamped to 0..8; base_hp is derived
        /// from it.
        /// </summary>
        private int level;

        //Behavior data
        private int behavior_Idle;

        private int spell_Summon_Enemy;

        //Some other nifty spells!
        private int spell_Teleport;

        private int spell_Summon_Shrine;
        private int spell_dummy_shield;

        /// <summary>
        /// Sound handle for the shield spawn; stays -1 until LoadContent registers it.
        /// </summary>
        private int s_shield_spawn = -1;
        /// <summary>
        /// The shield last created by CastSheild, kept so a later cast can refill it rather than
        /// spawn a duplicate.
        /// </summary>
        private Enemy_Shrine_Shield shield;

        private int particle_teleport_victim = -1;

        public Enemy_Shrine_Of_Destiny(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Example: level 1 gives tier 0 and 100 hp; level 5 gives tier 4 and 260 hp; level 9
            // or higher stays at tier 8, capping hp at 420.
            level = uber_Misc.ClampInt((Globals.current_level - 1), 0, 8);
            name = GameText.BeastiaryLibraryShrineOfDestinyName;
            unique_object_id = 138;

            base_hp = 100 + 40 * level;
            // A very large density makes the body extremely heavy in the physics simulation.
            base_density = 100000f;

            body_size = 1f;

            xp = 100f;

            entity_type = EntityType.Destructible;

            immune_to_forces = true;

            is_miniboss = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_teleport_victim = screen_source.RegisterPEMParticle("particles/xml/teleport");
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();
            s_shield_spawn = screen_source.RegisterSEMSoundEffect("sfx/enemy/shrine_of_destiny/shrine_shield_spawn");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die_volume = .17f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit3");
            s_hit_volume = .09f;

            // Both animations read the same sheet with identical frame settings and pivot (24,
            // 66); they differ only in the final Point, (0,1) versus (0,3).
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/statue/mystic_statue", 48, 0, 96, 0, 4, 4, new Microsoft.Xna.Framework.Vector2(24f, 66f), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 1) });
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/statue/mystic_statue", 48, 0, 96, 0, 4, 4, new Microsoft.Xna.Framework.Vector2(24f, 66f), new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 3) });
            utm.SetStandardAnimation(texture_down);

            die_sound_function = new DieSoundFunction(this.DieSoundFunction3);
            on_hit_sound_function = new OnHitSoundFunction(this.OnHitSoundFunction3);

            spell_cast_texture_function = new SpellCastTextureFunction(this.SpellCastTextureFunction1DTimed);

            // The body must exist before the collision handler can be attached to it, so
            // CreateStandardBody comes first.
            CreateStandardBody();
            body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(this.CollisionEvent);
            LoadLight(screen_source, screen_source.mLightTexture, 80, Microsoft.Xna.Framework.Color.White, 1, 1, ShadowType.Illuminated, true, true);
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (FixtureInCategories(b, FarseerPhysics.Dynamics.Category.Cat2))
            {
                // The touching body is moved, not the shrine; the particle is triggered after the
                // move, so it plays at the destination, converted from simulation to display
                // units.
                b.Body.Position = screen_source.current_room.RandomPointInRoom(0.5f);
                screen_source.TriggerPEMParticle(particle_teleport_victim, ConvertUnits.ToDisplayUnits(b.Body.Position));
            }
            // The teleport does not stop the base class from also handling the same contact.
            return base.CollisionEvent(a, b, c);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Idle = bm.AddBehavior();

            spell_Summon_Enemy = bm.AddSpell(new Spell_Summon_Enemy(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);
            spell_Teleport = bm.AddSpell(new Spell_Shrine_Teleport(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);
            spell_Summon_Shrine = bm.AddSpell(new Spell_Summon_Shrine(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);

            // Unlike the other three spells, this one passes -1 as its first option and registers
            // CastSheild as a callback, which is where the shield is actually created or
            // refreshed.
            spell_dummy_shield = bm.AddSpell(new Spell_Dummy(this, false, -1), -1f, 0f, -1f, -1f, 0f, 1f, new BehaviorSpellOptions.SpellCastCallback(this.CastSheild));

            // The idle behavior cannot move, so the statue stays put; after this, the dummy shield
            // spell's cooldown is set to 11.
            bm.behaviors[behavior_Idle].title = "Wander";
            bm.behaviors[behavior_Idle].can_move = false;

            ((Spell_Dummy)bm.spells[spell_dummy_shield].spell).SetCooldown(11f);
        }

        private void CastSheild()
        {
            // The spawn sound plays on every cast, whether the shield is refreshed or replaced.
            screen_source.PlaySEMSoundEffect(BodyOrLastPosition, s_shield_spawn, 0.2f, 0);

            // A shield that still exists and is not flagged for removal is healed to full;
            // otherwise a new one is made at the shrine's position and linked back through host.
            if (shield != null && shield.remove_me == false)
            {
                shield.current_hp = shield.max_hp;
            }
            else
            {
                shield = new Enemy_Shrine_Shield(screen_source, -1);
                shield.ReadyGo(body.Position);
                shield.host = this;
            }
        }

        public override void InitDropTable()
        {
            // Clearing first leaves the table with only the two entries below: a rune entry with
            // RuneDropperData(2) and a combiner entry with 3, given 70 and 30 as their first
            // arguments.
            ClearDropTable();

            drop_table.AddEntry(70, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(2));
            drop_table.AddEntry(30, new DropTable.DropFunction(DropTable.DropCombiner), 3);
        }
    }
}
