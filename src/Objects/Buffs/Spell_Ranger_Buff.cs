/*
 * Ranger caster buff that turns charge time into a volley. When it is removed, the time since it
 * was built sets a bullet count, and a Script fires one bullet every 0.1 seconds. Each delayed
 * shot reads its caster, cast data and owning spell from a RangerBuffData captured at removal. It
 * aims at a random enemy in the owner's room with up to 20 degrees of spread, or along the owner's
 * facing when that enemy cannot be targeted.
 */
using System;
using System.Linq;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Spell_Ranger_Buff : Buff
    {
        TimeSpan buff_create_time = TimeSpan.Zero;

        public Spell_Ranger_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[292];
            this.source_type = UpdatableType.Spell;
            this.source = source;
            // The charge clock is read from the source's screen, so the source needs a
            // screen_source when the buff is built.
            this.buff_create_time = source.screen_source.time.gameTime;
        }
        public override Buff Clone()
        {
            Spell_Ranger_Buff to_ret = new Spell_Ranger_Buff(source);
            Copy(to_ret);
            return to_ret;
        }


        public static void RemovedCB(Buff b)
        {
            // Lerp(0, 48, t) is 48t with no clamping, then divided by 5: after 2 seconds that is
            // 96 / 5 = 19.2, which uber_Misc.Round turns into 19 bullets.
            int num_bullets = uber_Misc.Round(MathHelper.Lerp(0, 48, ((float)b.source.screen_source.time.gameTime.TotalSeconds - (float)(((Spell_Ranger_Buff)b).buff_create_time.TotalSeconds)))/(float)5);
            if (num_bullets > 0)
			{
                // Caster, cast data and spell are captured now, so the delayed shots do not read
                // them from the buff.
                RangerBuffData rd = new RangerBuffData();
                rd.caster = ((Spell)b.source).owner;
                rd.spell_cast_data = ((Spell)b.source).CreateSpellCastData();
                rd.spell_source = ((Spell)b.source);

				Script s = new Script();
				for (int i = 0;i < num_bullets;++i)
				{
                    // Shot i runs 0.1 * i seconds after the script starts, so 19 shots span 1.8
                    // seconds.
                    s.AddFunction(((Spell_Ranger_Buff)b).ShootNearEnemy, 0.1f * (float)i,(object)rd);
				}

                b.source.screen_source.objects.Add(s);
            }
        }

        public void ShootNearEnemy(RunersTime time, Object data)
        {
            bool fired = false;
            Updatable owner = ((RangerBuffData)data).caster;
            if (owner != null && owner.body != null)
            {
                Room parent_room = owner.screen_source.current_room;
                if (parent_room.enemies.Count > 0)
                {
                    // Only one random enemy is tried; if it has no body or is not targetable, the
                    // shot goes along the owner's rotation instead.
                    Enemy target = parent_room.enemies[Globals.RandomInt(parent_room.enemies.Count)];
                    if (target.body != null && target.targetable)
                    {
                        float direction = uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(owner.body.Position, target.body.Position));
                        direction += MathHelper.ToRadians(Globals.RandomFloatBetween(-20, 20));
                        fired = true;
                        // The bullet belongs to the owner's first spell slot but is stored in the
                        // source spell's bullet list.
                        Spells.Spell_Ranger_Bullet bullet = new Spells.Spell_Ranger_Bullet(owner.spells[(byte)0], direction, -1, ((RangerBuffData)data).spell_cast_data);
                        bullet.FinalizeSetup();
                        ((RangerBuffData)data).spell_source.bullets.Add(bullet);
                    }
                }
                
                if (!fired)
                {
                    Spells.Spell_Ranger_Bullet bullet = new Spells.Spell_Ranger_Bullet(owner.spells[(byte)0], owner.body.Rotation + MathHelper.ToRadians(Globals.RandomFloatBetween(-20, 20)), -1, ((RangerBuffData)data).spell_cast_data);
                    bullet.FinalizeSetup();
                    ((RangerBuffData)data).spell_source.bullets.Add(bullet);
                }
            }
        }

        public class RangerBuffData
        {
            public Updatable caster;
            public Spell spell_source;
            public SpellCastData spell_cast_data;
        }
    }
}
