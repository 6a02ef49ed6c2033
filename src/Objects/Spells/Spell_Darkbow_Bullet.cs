/*
 * A flame-like area bullet: a rectangle whose length is the bullet size, laid out from the owner
 * along the firing direction, with five shaded beam segments drawn over it. Each non-destructible
 * victim it touches receives a freshly built debuff. Which single stat that debuff changes depends
 * on how far the victim stands from the caster, measured in fifths of the bullet length.
 * Collisions never block movement, and the bullet removes its body once its duration runs out or
 * destroy_me is set.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Joints;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Darkbow_Bullet : Bullet
    {
        /// <summary>
        /// This scales the strength of every debuff band. The constructor reads it from component
        /// 0, and it stays 1 until then.
        /// </summary>
        float buff_multiplier = 1;
        //1 Extra Component = Buff Power
        public Spell_Darkbow_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(172, unique_id_override, source, cast_data)
        {
            // The rectangle's width is current_bullet_size and its height is 2. SetFlamePosition
            // then rotates it along the direction and shifts it forward, so the long side runs
            // away from the owner.
            body = BodyFactory.CreateRectangle(screen_source.World, current_bullet_size, 2f, current_density);
            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            // Category Cat11 is what StandardBulletCollisionVictimCheck and other bodies use to
            // classify this bullet.
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;

            body.UserData = this;

            // The direction has to be set before SetFlamePosition, because that method reads
            // direction to place the body and the beams.
            SetDirectionRotationStandard(direction_radians);

            // Component 0 must be read before any collision, since every band formula multiplies
            // by buff_multiplier.
            buff_multiplier = GetComponent(spell_source, 0);
            SetFlamePosition();

            // The fire sound plays once, at creation, at the body's new position.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletSize()
        {
            // The length is component 2 times the cast's bullet_size. This length sets both the
            // body and the five distance bands.
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_size;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            //If object target is an appropriate type
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable up = (Updatable)b.Body.UserData;
                //skip destructibles
                if (!(up is Destructible))
                {
                    // Clearing first means each victim receives only the buff built for its own
                    // distance, even though the same applies_on_hit list is reused for every hit.
                    applies_on_hit.Clear();

                    // Only one band applies per victim. With a size of 10 and the caster at the
                    // origin, a victim under 2 away has its damage lowered, under 4 its density
                    // lowered, under 6 its bullet speed lowered, under 8 its cooldown raised, and
                    // anything farther its bullet duration lowered.
                    Buffs.Spell_Darkbow_Buff buff = new Buffs.Spell_Darkbow_Buff(this);
                    // The buff's data is swapped for the object DeepCopy returns before its icon
                    // lists are cleared and its fields set, so these edits apply to that returned
                    // object.
                    buff.buff_data = buff.buff_data.DeepCopy();
                    buff.buff_data.icon_descriptions.Clear();
                    buff.buff_data.icons.Clear();
                    //Distance < 1/5 = Damage lowered
                    if (Vector2.Distance(up.body.Position, spell_source.owner.body.Position) < ((1f * current_bullet_size) / 5f))
                    {
                        // With buff_multiplier 1 the damage multiplier is 0.7, a 30% drop, and
                        // with multiplier 2 it is 0.4.
                        buff.buff_data.damage_output = 1 - (.3f * buff_multiplier);
                        buff.buff_data.icons.Add(DataLoader.buff_icon_offense_down);
                        buff.buff_data.icon_descriptions.Add("Damage lowered by " + RuneModLibrary.ConvertFloatToStringPercentDistance(buff.buff_data.damage_output));
                    }
                    //Distance < 2/5 = Density lowered
                    else if (Vector2.Distance(up.body.Position, spell_source.owner.body.Position) < ((2f * current_bullet_size) / 5f))
                    {
                        // Density falls by half of buff_multiplier. Multiplier 1 gives 0.5, and
                        // multiplier 2 gives 0.
                        buff.buff_data.density = 1 - (.5f * buff_multiplier);
                        buff.buff_data.icons.Add(DataLoader.buff_icon_density_down);
                        buff.buff_data.icon_descriptions.Add("Density lowered by " + RuneModLibrary.ConvertFloatToStringPercentDistance(buff.buff_data.density));
                    }
                    //Distance < 3/5 = Bullet speed lowered
                    else if (Vector2.Distance(up.body.Position, spell_source.owner.body.Position) < ((3f * current_bullet_size) / 5f))
                    {
                        // With buff_multiplier 1 the bullet speed multiplier is 0.7.
                        buff.buff_data.bullet_speed = 1f - (.3f * buff_multiplier);
                        buff.buff_data.icons.Add(DataLoader.buff_icon_bullet_speed_down);
                        buff.buff_data.icon_descriptions.Add("Bullet speed lowered by " + RuneModLibrary.ConvertFloatToStringPercentDistance(buff.buff_data.bullet_speed));
                    }
                    //Distance < 4/5 = Cooldown increased
                    else if (Vector2.Distance(up.body.Position, spell_source.owner.body.Position) < ((4f * current_bullet_size) / 5f))
                    {
                        // This band raises the value above 1 instead of lowering it. Multiplier 1
                        // gives a cooldown of 1.3.
                        buff.buff_data.cooldown = 1f + (.3f * buff_multiplier);
                        buff.buff_data.icons.Add(DataLoader.buff_icon_cooldown_increase);
                        buff.buff_data.icon_descriptions.Add("Cooldown increased by " + RuneModLibrary.ConvertFloatToStringPercentDistance(buff.buff_data.cooldown));
                    }
                    //Otherwise = Bullet duration lowered
                    else
                    {
                        // The bullet duration multiplier is 0.7 at buff_multiplier 1. This branch
                        // also catches any victim at or beyond 4/5 of the length.
                        buff.buff_data.bullet_duration = 1f - (.3f * buff_multiplier);
                        buff.buff_data.icons.Add(DataLoader.default_error);
                        buff.buff_data.icon_descriptions.Add("Bullet duration lowered by " + RuneModLibrary.ConvertFloatToStringPercentDistance(buff.buff_data.bullet_duration));
                    }
                    // The buff is put into applies_on_hit before OnHit receives this bullet.
                    applies_on_hit.Add(buff);
                    up.OnHit(this);
                }
            }
            // The method always returns false, which makes Farseer disable the contact, so the
            // rectangle never pushes against or stops on what it overlaps.
            return false;
        }

        private void SetFlamePosition()
        {
            // Shifting the body half a length ahead puts its center mid-flame. For example, an
            // owner at (0,0) with a unit direction of (1,0) and a size of 10 gives a center of
            // (5,0), so the body covers x from 0 to 10.
            Vector2 temp_position = spell_source.owner.body.Position;
            temp_position.X += direction.X * current_bullet_size / 2f;
            temp_position.Y += direction.Y * current_bullet_size / 2f;

            body.Position = temp_position;

            // The rotation is the angle of the direction vector, which lines the rectangle's width
            // up with the firing direction.
            body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero,direction);

            LightningDrawer new_drawer = new LightningDrawer(screen_source, true,false);

            // Five beams, one per distance band, run from the owner outward. They are shaded from
            // black nearest the caster to 0.8 grey at the tip, matching the five debuff bands.
            new_drawer.AddBeamCentered(spell_source.owner.body.Position + direction*0*current_bullet_size/5f, spell_source.owner.body.Position + direction * 1 * current_bullet_size / 5f, 5, 0, (int)40, new Color(0f, 0f, 0f), 180, 10);
            new_drawer.AddBeamCentered(spell_source.owner.body.Position + direction * 1*current_bullet_size / 5f, spell_source.owner.body.Position + direction * 2 * current_bullet_size / 5f, 5, 0, (int)40, new Color(.2f, .2f, .2f), 180, 10);
            new_drawer.AddBeamCentered(spell_source.owner.body.Position + direction * 2*current_bullet_size / 5f, spell_source.owner.body.Position + direction * 3 * current_bullet_size / 5f, 5, 0, (int)40, new Color(.4f, .4f, .4f), 180, 10);
            new_drawer.AddBeamCentered(spell_source.owner.body.Position + direction * 3*current_bullet_size / 5f, spell_source.owner.body.Position + direction * 4 * current_bullet_size / 5f, 5, 0, (int)40, new Color(.6f, .6f, .6f), 180, 10);
            new_drawer.AddBeamCentered(spell_source.owner.body.Position + direction * 4*current_bullet_size / 5f, spell_source.owner.body.Position + direction * 5 * current_bullet_size / 5f, 5, 0, (int)40, new Color(.8f, .8f, .8f), 180, 10);
            // The drawer is added to the screen's objects, so it is updated and drawn separately
            // from this bullet.
            screen_source.objects.Add(new_drawer);
        }
        public override void Die(bool expired)
        {
            // This guard makes a second Die call do nothing, so CleanBody runs at most once.
            if (remove_me)
                return;

            remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {
            // The fire time is latched on the first Update because the constructor has no game
            // time. The duration is measured from this value.
            if (fire_time == TimeSpan.Zero)
                fire_time = time.gameTime;
            if (remove_me)
                return;

            // destroy_me or an expired duration ends the bullet through Die(true), and the return
            // skips the room-bounds check.
            if (destroy_me || UberLibrary.uber_Misc.has_time_expired(duration, fire_time, time))
            {
                Die(true);
                return;
            }
            HandleRoomBounds();
        }
    }
}
