/*
 * A delayed burst bullet that rolls one of four effects when it is built and goes off one second
 * after firing. The constructor picks the effect and its color: a ChaoticOneChaoticRainBuff with
 * one stat set to 1.3 or 0.7 (blue), the same buff with the mirrored factor (yellow), damage 6
 * (red) or damage -6 (green). Update draws a growing ring while it waits. At one second it places
 * the body, subscribes CollisionEvent and plays the tinted explosion, and at 1.1 seconds it
 * removes the bullet. CollisionEvent passes the bullet to OnHit of each Cat2 or Cat4 body that
 * carries user data.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.Objects.Buffs;


namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_ChaoticRain_Bullet : Bullet
    {
        /// <summary>
        /// Set once the one-second explosion setup has run, so the body placement, collision
        /// subscription, particles and sound happen a single time.
        /// </summary>
        private bool positionSet = false;
        /// <summary>
        /// Effect color picked in the constructor; it tints the explosion emitters and the ring. It
        /// stays white only if the roll matches no case.
        /// </summary>
        private Color color = Color.White;

        public Spell_ChaoticOne_ChaoticRain_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ChaoticOneChaoticRainBullet, unique_id_override, source, cast_data)
        {
            // The circle's radius and density come from the bullet's current size and density. No
            // collision handler is attached here; Update attaches one after one second.
            body = BodyFactory.CreateCircle(screen_source.World, GetCurrentBulletSize(), GetCurrentBulletDensity());
            body.IsStatic = false;
            body.UserData = this;
            fire_position = position;
            SetDirectionRotationInstant(position);
            handles_room_bounds = false;
            Spell_ChaoticOne_ChaoticRain_Buff haste;
            Spell_ChaoticOne_ChaoticRain_Buff slow;
            // Values 0 to 3 each pick one effect below; any other value leaves damage untouched
            // and adds no on-hit buff.
            int random = Globals.RandomInt(4);

            switch (random)
            {
                case 0:
                    haste = new Spell_ChaoticOne_ChaoticRain_Buff(this);
                    // The stat edit below lands on the object DeepCopy returns, not on the
                    // master_buff_list entry itself.
                    haste.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ChaoticOneChaoticRainBuff].DeepCopy();
                    // One of seven stats gets 1.3 or 0.7 here, and the other branch gives the same
                    // stat the opposite factor. For example, a roll of 2 sets move_speed to 0.7
                    // here and to 1.3 in the next case.
                    int random2 = Globals.RandomInt(7);
                    switch (random2)
                    {
                        case 0:
                            haste.buff_data.cooldown = 1.3f;
                            break;
                        case 1:
                            haste.buff_data.global_cooldown = 1.3f;
                            break;
                        case 2:
                            haste.buff_data.move_speed = 0.7f;
                            break;
                        case 3:
                            haste.buff_data.damage_input = 1.3f;
                            break;
                        case 4:
                            haste.buff_data.damage_output = 0.7f;
                            break;
                        case 5:
                            haste.buff_data.bullet_speed = 0.7f;
                            break;
                        case 6:
                            haste.buff_data.bullet_duration = 0.7f;
                            break;
                        default:
                            break;
                    }
                    // The buff reaches a target only through this bullet's hit, via OnHit in
                    // CollisionEvent.
                    applies_on_hit.Add(haste);
                    color = Color.Blue;
                    break;
                case 1:
                    slow = new Spell_ChaoticOne_ChaoticRain_Buff(this);
                    slow.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ChaoticOneChaoticRainBuff].DeepCopy();
                    int random3 = Globals.RandomInt(7);
                    switch (random3)
                    {
                        case 0:
                            slow.buff_data.cooldown = 0.7f;
                            break;
                        case 1:
                            slow.buff_data.global_cooldown = 0.7f;
                            break;
                        case 2:
                            slow.buff_data.move_speed = 1.3f;
                            break;
                        case 3:
                            slow.buff_data.damage_input = 0.7f;
                            break;
                        case 4:
                            slow.buff_data.damage_output = 1.3f;
                            break;
                        case 5:
                            slow.buff_data.bullet_speed = 1.3f;
                            break;
                        case 6:
                            slow.buff_data.bullet_duration = 1.3f;
                            break;
                        default:
                            break;
                    }
                    applies_on_hit.Add(slow);
                    color = Color.Yellow;
                    break;
                case 2:
                    // Cases 2 and 3 only set damage, to 6 and -6, and add no on-hit buff.
                    damage = 6f;
                    color = Color.Red;
                    break;
                case 3:
                    damage = -6f;
                    color = Color.Green;
                    break;
                default:
                    break;
            }
        }

        public override void FinalizeSetup()
        {
            // The trail particle plays at the fire position, converted from physics units to
            // display pixels, before the base setup runs.
            screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(fire_position));
            base.FinalizeSetup();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Only bodies in Cat2 or Cat4 that carry user data are hit. That user data is cast to
            // Updatable and called, so it must be an Updatable.
            if (FixtureInCategories(b, new Category[] { Category.Cat2, Category.Cat4 }) && b.Body.UserData != null)
            {
                (b.Body.UserData as Updatable).OnHit(this);
            }
            // Returning false makes Farseer ignore the contact, so the bullet triggers hits
            // without any physical collision response.
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // base.Update may already have flagged the bullet for removal; nothing more runs in
            // that case.
            if (!remove_me)
            {
                // Runs once, when one second has passed since fire_time. From then on the body
                // sits at fire_position, reports collisions and belongs to Cat11.
                if (!positionSet && uber_Misc.has_time_expired(1f, fire_time, time))
                {
                    body.Position = fire_position;
                    body.OnCollision += CollisionEvent;
                    body.CollisionCategories = Category.Cat11;
                    positionSet = true;
                    
                    // Both explosion2 emitters, indices 0 and 1, get the rolled color before the
                    // explosion triggers, so the burst shows which effect was chosen.
                    VariableFloat3 pemColor = new VariableFloat3();
                    pemColor.Value = color.ToVector3();

                    // change emiter colors
                    screen_source.GetPEMEmitter(spell_source.particle_explosion2)[0].ReleaseColour = pemColor;
                    screen_source.GetPEMEmitter(spell_source.particle_explosion2)[1].ReleaseColour = pemColor;

                    screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume,
                        spell_source.s_explode_pitch, spell_source.s_explode_cooldown);
                }
                // Death comes 0.1 seconds after the explosion. Between 1.0 and 1.1 seconds neither
                // branch runs, so no ring is drawn.
                if (uber_Misc.has_time_expired(1.1f, fire_time, time))
                {
                    Die(true);
                }
                // draw a circle that expands out and fades
                else if ((time.gameTime - fire_time).TotalSeconds < 1.0)
                {
                    // A new drawer with two rings, widths 3 and 1, is added every frame. The
                    // radius grows linearly with elapsed time: at 0.5 s it is half of
                    // current_bullet_size.
                    LightningDrawer drawer = new LightningDrawer(screen_source, true, false);
                    drawer.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1.0) * current_bullet_size, 3,
                        new Color(color.R - 0.5f, color.G - 0.5f, color.B - 0.5f), 100, 50);
                    drawer.AddCircle(fire_position, (float)((time.gameTime - fire_time).TotalSeconds / 1.0) * current_bullet_size, 1,
                        color, 100, 50);
                    screen_source.objects.Add(drawer);
                }
            }
        }
    }
}
