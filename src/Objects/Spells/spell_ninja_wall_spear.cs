/*
 * Makes spears erupt from a room wall. Each ready shot picks one of the four walls at random, asks
 * the room for points along it, and fires spear bullets from those points in a fixed direction for
 * that wall, using one of three patterns. The at-once pattern cuts gaps and then fires every
 * remaining point in the same frame. The random and cascading patterns schedule FireBullet calls
 * on a Script added to the screen's objects, and each call carries a MetalWallSpellCastData with
 * the point, the direction and the cast data shared by the whole volley.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Framework;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.Objects.Spells;


namespace Runers.Objects.Spells
{
    class Spell_Ninja_Wall_Spear : Spell
    {

        public Spell_Ninja_Wall_Spear(Updatable owner, bool setup, int unique_id_override) : base(493, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/earthboss2/wall_spell_shoot");
            s_fire_volume = 0.11f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/earthboss2/earthboss2_wall_explode");
            s_explode_volume = 0.08f;
            s_explode_cooldown = 1;

            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/metalboss/metal_boss_hurt");
            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/metalboss/metal_spike");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false)
                return 0f;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

            float top = MathHelper.Distance(owner.body.Position.Y,  screen_source.current_room.world_boundary_top);
            float right = MathHelper.Distance(owner.body.Position.X, screen_source.current_room.world_boundary_right);
            float bottom = MathHelper.Distance(owner.body.Position.Y, screen_source.current_room.world_boundary_bottom);
            float left = MathHelper.Distance(owner.body.Position.X, screen_source.current_room.world_boundary_left);
            
            int side = Globals.RandomIntBetween(1, 4); // 1: top, 2: right, 3; bottom, 4: left
            float direction = 0f;

            // The four angles are a quarter turn apart (top π/2, right π, bottom 3π/2, left 0), so
            // opposite walls fire in opposite directions.
            if (side == 1)
                direction = MathHelper.Pi / 2f;
            if (side == 2)
                direction = MathHelper.Pi;
            if (side == 3)
                direction = MathHelper.Pi * 3 / 2f;
            if (side == 4)
                direction = 0f;

            
            List<Vector2> points = screen_source.current_room.GetWallPoints(side: side, border: 0.5f, scale: 0.6f);

            Globals.DEBUG(side.ToString());
            

            switch (Globals.RandomInt(3))
            {

                case 0:
                    FireBulletsAtOnceGap(points: points, direction: direction);
                    break;
                case 1:
                    FireBulletsRandom(points: points, direction: direction);
                    break;
                case 2:
                    // Only the cascade needs the owner's position, which it uses to split the wall
                    // where the owner stands.
                    FireBulletsCascading(points: points, direction: direction, side: side, origin: owner.body.Position);
                    break;
            }

            return GetCurrentGlobalCooldown();
        }

        private void FireBulletsAtOnceGap(List<Vector2> points, float direction)
        {
            // Needs at least 15 points, because up to 15 are removed; with fewer points nothing
            // is fired.
            if(points.Count >= 15)
            {
                for(int i = 0; i < 3; i++)
                {
                    // Each of the three cuts removes five points at the same index; every RemoveAt
                    // shifts the next point into place, so the five form one contiguous gap, and a
                    // cut may land beside an earlier one and merge into a wider gap. With 20
                    // points the first cut picks from RandomInt(16), the second from RandomInt(11)
                    // and the third from RandomInt(6), leaving 5 spears.
                    int ran = Globals.RandomInt(points.Count - 4);
                    for(int e = 0; e < 5; e++)
                    {
                        points.RemoveAt(ran);
                    }
                }


                SpellCastData cast_data = CreateSpellCastData();

                for(int i = 0; i < points.Count; i++)
                {
                    Spell_Ninja_Wall_Spear_Spell_Bullet bullet = new Spell_Ninja_Wall_Spear_Spell_Bullet(this, points[i], direction, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }
            }
        }

        private void FireBulletsRandom(List<Vector2> points, float direction)
        {
            // The shuffle reorders the caller's list in place; firing then walks it at 0.07 s per
            // point, so 20 points span 1.33 s.
            uber_Misc.ShuffleList<Vector2>(ref points);
            SpellCastData cast_data = CreateSpellCastData();
            Script sc = new Script();
            for (int i = 0; i < points.Count; i++)
            {
                MetalWallSpellCastData data = new MetalWallSpellCastData() { cast_data = cast_data, direction = direction, origin = points[i] };
                sc.AddFunction(new ScriptFunction(FireBullet), i * 0.07f, data);
            }
            screen_source.objects.Add(sc);
        }

        private void FireBulletsCascading(List<Vector2> points, float direction, int side, Vector2 origin)
        {
            // Two copies, so each half can be filtered without touching the other.
            List<Vector2> first_pass = new List<Vector2>(points);
            List<Vector2> second_pass = new List<Vector2>(points);

            if (side == 1 || side == 3)
            {
                // For the top and bottom walls the split is by X at the owner, and for the side
                // walls by Y; a point exactly level with the owner stays in both halves.
                first_pass.RemoveAll(v => v.X > origin.X);
                second_pass.RemoveAll(v => v.X < origin.X);
            }
            if (side == 2 || side == 4)
            {
                first_pass.RemoveAll(v => v.Y > origin.Y);
                second_pass.RemoveAll(v => v.Y < origin.Y);
            }

            // Reversed so the two halves are walked in opposite directions along the wall, both
            // starting at index 0 on the same time steps.
            first_pass.Reverse();

            SpellCastData cast_data = CreateSpellCastData();
            Script sc = new Script();
            // Runs to the longer half. With 6 and 9 points, the steps run from 0 to 1.76 s, and
            // the last three steps fire from the second half only.
            for (int i = 0; i < Math.Max(first_pass.Count, second_pass.Count); i++)
            {
                if(i < first_pass.Count)
                {
                    MetalWallSpellCastData data = new MetalWallSpellCastData() { cast_data = cast_data, direction = direction, origin = first_pass[i] };
                    sc.AddFunction(new ScriptFunction(FireBullet), i * 0.22f, data);
                }
                if(i < second_pass.Count)
                {
                    MetalWallSpellCastData data = new MetalWallSpellCastData() { cast_data = cast_data, direction = direction, origin = second_pass[i] };
                    sc.AddFunction(new ScriptFunction(FireBullet), i * 0.22f, data);
                }
            }
            screen_source.objects.Add(sc);
        }

        private void FireBullet(RunersTime time, object data)
        {
            // data is always a MetalWallSpellCastData built in this class, since FireBullet is
            // private and scheduled only with one.
            MetalWallSpellCastData cast_data = data as MetalWallSpellCastData;
            Spell_Ninja_Wall_Spear_Spell_Bullet bullet = new Spell_Ninja_Wall_Spear_Spell_Bullet(this, cast_data.origin, cast_data.direction, -1, cast_data.cast_data);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
        }

        /// <summary>
        /// Carrier for one delayed spear: the point, the angle and the volley's shared cast data,
        /// passed through the Script call's data object.
        /// </summary>
        class MetalWallSpellCastData
        {
            public SpellCastData cast_data;
            public float direction;
            public Vector2 origin;
        }
    }


}
