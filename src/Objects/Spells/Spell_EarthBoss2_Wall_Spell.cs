/*
 * Spell 410 fires a row of bullets from the room boundary nearest the owner, with a fixed
 * direction for each side. Shoot measures the owner's distance to the four world boundaries, picks
 * the closest and asks the room for points on that wall. It then hands the points to one of three
 * patterns: all at once with two gaps, one by one in shuffled order, or outward from the owner on
 * both halves. The delayed patterns queue FireBullet calls in a Script, each carrying an
 * EarthBoss2WallSpellCastData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_Wall_Spell : Spell
    {
        public Spell_EarthBoss2_Wall_Spell(Updatable owner, bool setup, int unique_id_override) 
            : base(410, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/earthboss2/wall_spell_shoot");
            s_fire_volume = Enemy_EarthBoss2_SpellData.BUFFPLACER_BUFF_DURATION;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/enemy/earthboss2/earthboss2_wall_explode");
            s_explode_volume = 0.08f;
            s_explode_cooldown = 1;

            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/earthboss2/earthboss2_wall_trail");
        }

        /// <summary>
        /// Payload for one delayed bullet. It is passed through the Script as the object data
        /// argument, which FireBullet casts back.
        /// </summary>
        internal class EarthBoss2WallSpellCastData
        {
            public SpellCastData cast_data;
            public float direction;
            public Vector2 origin;
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0f;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            // Slots 1 to 4 are top, right, bottom and left, and slot 0 is unused. The chosen index
            // also serves as the side number for GetWallPoints and FireBulletsCascading.
            float[] wallDists = new float[5];
            wallDists[1] = MathHelper.Distance(owner.body.Position.Y, screen_source.current_room.world_boundary_top);
            wallDists[2] = MathHelper.Distance(owner.body.Position.X, screen_source.current_room.world_boundary_right);
            wallDists[3] = MathHelper.Distance(owner.body.Position.Y, screen_source.current_room.world_boundary_bottom);
            wallDists[4] = MathHelper.Distance(owner.body.Position.X, screen_source.current_room.world_boundary_left);

            int minIndex = 0;
            float minVal = float.MaxValue;
            // Strict comparison keeps the earlier side on ties, in the order top, right, bottom,
            // left. Example: distances 2, 10, 8 and 4 give minIndex 1.
            for (int i = 1; i <= 4; i++) if (wallDists[i] < minVal) { minVal = wallDists[i]; minIndex = i; }

            // Direction per side: top π/2, right π, bottom 3π/2, and left keeps 0.
            float dir = 0f;
            if (minIndex == 1) dir = MathHelper.Pi / 2f;
            if (minIndex == 2) dir = MathHelper.Pi;
            if (minIndex == 3) dir = MathHelper.Pi * 3f / 2f;

            List<Vector2> points = screen_source.current_room.GetWallPoints(minIndex, 0.5f, 0.6f);

            Globals.DEBUG(minIndex.ToString());
            switch(Globals.RandomInt(3))
            {
                case 0:
                    FireBulletsAtOnceGap(points, dir);
                    break;
                case 1:
                    FireBulletsRandom(points, dir);
                    break;
                case 2:
                    FireBulletsCascading(points, dir, minIndex, owner.body.Position);
                    break;
            }


            return GetCurrentGlobalCooldown();
        }

        private void FireBulletsAtOnceGap(List<Vector2> points, float direction)
        {
            // With 10 or fewer points this pattern fires nothing. Otherwise two runs of four
            // consecutive points are removed, the second one chosen in the already shortened list.
            // For example, 20 points leave 12 bullets, all fired in the same step with one
            // cast_data.
            if (points.Count > 10)
            {
                for (int i = 0; i < 2; i++)
                {
                    int start = Globals.RandomInt(points.Count - 4);
                    for (int j = 0; j < 4; j++)
                        points.RemoveAt(start);
                }

                SpellCastData cast_data = CreateSpellCastData();

                for (int i = 0; i < points.Count; i++)
                {
                    Spell_EarthBoss2_Wall_Spell_Bullet bullet = new Spell_EarthBoss2_Wall_Spell_Bullet(this, points[i], direction, -1, cast_data);
                    bullet.FinalizeSetup();
                    bullets.Add(bullet);
                }
            }
        }

        private void FireBulletsRandom(List<Vector2> points, float direction)
        {
            // The list is shuffled in place, then spawns are spaced 0.05 s apart; 20 points finish
            // 0.95 s after the cast.
            uber_Misc.ShuffleList<Vector2>(ref points);

            SpellCastData cast_data = CreateSpellCastData();
            Script s = new Script();

            for (int i = 0; i < points.Count; i++)
            {
                EarthBoss2WallSpellCastData d = new EarthBoss2WallSpellCastData();
                d.cast_data = cast_data;
                d.direction = direction;
                d.origin = points[i];
                s.AddFunction(FireBullet, i * 0.050f, d);
            }

            screen_source.objects.Add(s);
        }

        private void FireBulletsCascading(List<Vector2> points, float direction, int side, Vector2 origin)
        {
            // Copies, so each half can be trimmed without touching the points list.
            List<Vector2> side1 = new List<Vector2>(points);
            List<Vector2> side2 = new List<Vector2>(points);

            // Horizontal walls split by X and vertical walls by Y, relative to the owner's
            // position at cast time. side1 keeps points at or below that coordinate, side2 points
            // at or above it.
            if (side == 1 || side == 3)
            {
                side1.RemoveAll((v) => { return v.X > origin.X; });
                side2.RemoveAll((v) => { return v.X < origin.X; });
            }

            if (side == 2 || side == 4)
            {
                side1.RemoveAll((v) => { return v.Y > origin.Y; });
                side2.RemoveAll((v) => { return v.Y < origin.Y; });
            }

            // Reversed so side1 fires from its last listed point toward its first, while side2
            // fires in list order. The pair at index i fires together at i * 0.18 s; with 3 and 5
            // points there are five steps, the last at 0.72 s.
            side1.Reverse();

            SpellCastData cast_data = CreateSpellCastData();

            Script s = new Script();
            for (int i = 0; i < Math.Max(side1.Count, side2.Count); i++)
            {
                if (i < side1.Count)
                {
                    EarthBoss2WallSpellCastData d = new EarthBoss2WallSpellCastData();
                    d.cast_data = cast_data;
                    d.direction = direction;
                    d.origin = side1[i];
                    s.AddFunction(this.FireBullet, i * 0.180f, d);
                }
                if (i < side2.Count)
                {
                    EarthBoss2WallSpellCastData d = new EarthBoss2WallSpellCastData();
                    d.cast_data = cast_data;
                    d.direction = direction;
                    d.origin = side2[i];
                    s.AddFunction(FireBullet, i * 0.180f, d);
                }
            }

            screen_source.objects.Add(s);
        }

        private void FireBullet(RunersTime time, object data)
        {
            // Queued spawns are dropped once the owner is gone, at zero hp or marked for removal,
            // so they stop after the caster dies.
            if (owner == null || (owner as Hittable).current_hp <= 0 || owner.remove_me) return;

            EarthBoss2WallSpellCastData d = data as EarthBoss2WallSpellCastData;
            Spell_EarthBoss2_Wall_Spell_Bullet b = new Spell_EarthBoss2_Wall_Spell_Bullet(this, d.origin, d.direction, -1, d.cast_data);
            b.FinalizeSetup();
            bullets.Add(b);
        }
    }
}
