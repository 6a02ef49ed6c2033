/*
 * Bullet 117, which follows a precomputed curved path toward a target and expires when that path
 * is used up. The constructor builds the body and plays the fire sound. It then lays down 22 path
 * points, whose arc depends on the owner-to-target distance and on a random sideways drift. Speed
 * and damage come from components 0 and 1 of the spell, scaled by the cast data.
 */
using System.Linq;
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;

namespace Runers.Objects.Spells
{
    class Spell_ScarletSalvo_Bullet : Bullet
    {
        public Spell_ScarletSalvo_Bullet(Spell spell_source, float direction_radians, Vector2 target, int unique_id_override, SpellCastData cast_data) : base(117, unique_id_override, spell_source, cast_data)
        {
            //Body decl
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            //Play pew sound            
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            //------------------------------------

            custom_finalize_path_points = true;
            expires_after_path = true; //Completely passes if it exhausts all path points

            #region pathpoints
            float rad = Vector2.Distance(spell_source.owner.body.Position, target); //Need to calculate out the new trajectory from new radius
            float xspeed = 1;
            float ran = Globals.RandomFloat(2) - 1;
            // filler is one tenth of the starting drift. Subtracting it each step shrinks the
            // sideways step to zero after ten steps and reverses it after that.
            float filler = ran / 10;
            // MathHelper.Lerp does not clamp. At rad 0 r is 0.105, at 7.5 it is 0.14 and at 15 it
            // is 0.175. Distances past 15 push r above 0.175.
            float r = MathHelper.Lerp(0.105f, 0.175f, rad / 15f); //add rad = a+(b-a)*(rad/maxrad)
            float x = 0;
            float y = 0;
            for (int i = 0; i <= 21; i++)
            {
                // i / 10 is integer division before the cast. The third argument is 1 for i 0–9, 2
                // for 10–19 and 3 for 20–21.
                AddPathPoint(x, y, (float)(i / 10) + 1);
                x += ran;
                ran -= filler;
                // xspeed starts at 1 and loses r each step. With r = 0.105, the step at i = 10
                // adds 1 − 10 × 0.105 = −0.05, so the path starts curving back.
                y += xspeed;
                xspeed -= r; //0.105f - 0.175f  rad/15
            }
            #endregion
        }
        public override float GetCurrentBulletSpeed()
        {
            // For example, component 0 = 8 with a cast bullet speed of 1.25 gives 10.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_speed;
        }
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
    }
}
