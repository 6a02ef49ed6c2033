/*
 * Defines a returning projectile. After launch it is pulled back toward the owner of its spell on
 * each update, under a speed cap, and it dies when it reaches the owner or when the owner or its
 * body is gone.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells {
    class Spell_UndeadWall_Bullet : Bullet {
        float force = 2f;

        public Spell_UndeadWall_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(404, unique_id_override, source, cast_data) {
            this.CreateStandardBody(Category.Cat3);
            this.body.Position = origin;
            this.SetDirectionRotationStandard(direction_radians);
            this.LoadLight(this.screen_source, this.screen_source.mLightTexture, 9f, Color.Goldenrod, 5f, 3f, ShadowType.Illuminated, true, true);
            this.apply_force_when_finalized = true;
            this.custom_movespeed = true;
        }

        public override void Update(RunersTime time) {
            base.Update(time);
            if (this.remove_me != true) {
                if(this.spell_source.owner != null && this.spell_source.owner.body != null) {
                    // The pull is force times base speed over 3, and the cap is base speed times
                    // 0.5833333; for example, a base speed of 6 gives a pull of 4 and a cap of
                    // 3.5.
                    this.ApplyForce(uber_Misc.GetVectorToVector(this.body.Position, this.spell_source.owner.body.Position), this.force * this.base_bullet_speed / 3f);
                    this.EnforceMaxSpeed(this.base_bullet_speed * 0.5833333f);
                    // Within 0.5 of the owner the bullet ends, and the return skips the rest of
                    // this update.
                    if(Vector2.Distance(this.body.Position, this.spell_source.owner.body.Position) < 0.5f) {
                        this.Die(true);
                        return;
                    }
                }
                else {
                    this.Die(true);
                }
            }
        }
    }
}
