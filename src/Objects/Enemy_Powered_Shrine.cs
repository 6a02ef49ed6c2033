/*
 * Creates a stationary destructible shrine that owns a separate buff aura object. LoadContent
 * builds the aura at the shrine's body position and adds it to the screen's objects. Update keeps
 * the aura's body on the shrine and emits the aura particle, and Draw outlines the aura's current
 * size with a green circle. Die ends the aura together with the shrine, and the shrine's own
 * behavior neither moves nor shoots.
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
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    class Enemy_Powered_Shrine : Enemy
    {
        int behavior_Idle;

        /// <summary>
        /// Particle handle for the aura, registered to draw under objects; it is -1 until
        /// LoadContent runs.
        /// </summary>
        int aura_particle = -1;

        /// <summary>
        /// A separate object living in screen_source.objects that the shrine positions and kills;
        /// Update, Draw and Die all use it, so it has to exist from LoadContent on.
        /// </summary>
        BuffPlacer aura;

        public Enemy_Powered_Shrine(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryPoweredShrineName;
            unique_object_id = 118;

            base_hp = 30;
            base_density = 100000;

            body_size = 1;

            xp = 8;

            entity_type = EntityType.Destructible;

            immune_to_forces = true;

            debuff_immune = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            aura_particle = screen_source.RegisterPEMParticle("particles/enemy_xml/powered_shrine", ParticleDepth.UnderObjects);

            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_break3");
            s_die_volume = 0.17f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/destructibles/rock_hit3");
            s_hit_volume = 0.09f;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/statue/powered_shrine_temp", new Vector2(24, 32), new Rectangle[]{new Rectangle(0,0,48,64) });
            utm.SetStandardAnimation(texture_down);

            die_sound_function = new DieSoundFunction(DieSoundFunction3);
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1, 1, ShadowType.Occluded, true, true);

            // Built only after CreateStandardBody because it is placed at body.Position.
            // FinalizeSetup runs before the aura joins the screen's objects.
            aura = new Spells.Enemy_Powered_Shrine_Buffplacer(screen_source, body.Position, -1);
            aura.FinalizeSetup();
            screen_source.objects.Add(aura);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The aura is moved and the particle emitted only while the shrine has a body and is
            // not marked for removal.
            if(!remove_me && body != null)
            {
                // The aura has its own body, so it is moved onto the shrine every frame rather
                // than being attached.
                aura.body.Position = body.Position;
                // The third argument is how far the aura's current size differs from its
                // configured size: 0 when they match, or 0.5 if the current size is 0.5 larger.
                screen_source.TriggerPEMParticle(aura_particle, MyPositionInPixels, aura.GetCurrentBulletSize() - aura.placer_data.size);
            }
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (!remove_me && body != null)
            {
                // A separate batch, opened after the base draw, with the camera's view transform
                // so the circle lands in world space next to the shrine.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                // The aura's size is in physics units, so it is converted to display units to
                // match the pixel position. Because it reads GetCurrentBulletSize each frame, the
                // circle follows the aura as its size changes.
                LightningDrawer.DrawIndicatorCircleBatch(screen_source, MyPositionInPixels, ConvertUnits.ToDisplayUnits(aura.GetCurrentBulletSize()), Color.Green, false);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        /// <summary>
        /// Acts only while remove_me is false: the aura is told to die first, then the base death
        /// handling runs with the given killer.
        /// </summary>
        public override void Die(Hittable killer = null)
        {
            if(!remove_me)
            {
                aura.Die();
                base.Die(killer);
            }
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Idle = bm.AddBehavior();

            bm.behaviors[behavior_Idle].title = "Wander";
            // The shrine's behavior neither moves nor shoots.
            bm.behaviors[behavior_Idle].can_move = false;
            bm.behaviors[behavior_Idle].can_shoot = false;
        }

        /// <summary>
        /// Rebuilt on every call, so the champion entries depend on is_champion at that moment.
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
