/*
 * A static, growing poison cloud. Created at a given position, it plays the fire sound and adds a
 * green light. Then on every update it widens its circle fixture by .06 and its light range by 3%.
 * Any victim that passes the standard bullet check gets OnHit with this bullet, which carries the
 * poison buff added in the constructor. Draw outlines the current radius in green.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Krypton.Lights;

using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;

using FarseerPhysics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss1_PoisonCloud_Bullet : Bullet
    {
        public Spell_AirBoss1_PoisonCloud_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(340, unique_id_override, source, cast_data)
        {
            // The buff is created with this bullet as its source.
            applies_on_hit.Add(new Spell_AirBoss1_PoisonCloud_Buff(this));

            CreateStandardBody(Category.Cat11);
            // Static, so the cloud stays at position while only its radius changes.
            body.IsStatic = true;
            body.Position = position;
            direction = new Vector2(0, -1f);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.Green);
            // The puddle particle starts at the caster's position, not at the cloud's.
            screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, spell_source.owner.MyPositionInPixels, visual_scale);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                CircleShape cs = ((CircleShape)body.FixtureList[0].Shape);
                // The radius grows linearly, so after 50 updates it is 3.0 larger. The light grows
                // geometrically: 15 × 1.03^10 ≈ 20.2 after ten updates.
                cs.Radius += .06f;

                if(light != null)
                    light.Range *= 1.03f;

                // Writing the position back goes through Farseer's Position setter, which
                // resynchronizes the fixture so contacts use the larger radius.
                body.Position = body.Position;
            }
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(   SpriteSortMode.Deferred,
                                                        BlendState.AlphaBlend,
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        Resolution.getTransformationMatrix(screen_source.Camera.View));

                // The physics radius is converted to display units so the drawn outline matches
                // the fixture's size.
                LightningDrawer.DrawIndicatorCircleBatch(screen_source, MyPositionInPixels, ConvertUnits.ToDisplayUnits(((CircleShape)body.FixtureList[0].Shape).Radius), Color.Green, false);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
