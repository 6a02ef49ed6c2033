/*
 * Makes a beam between two objects that lasts at most one update. The constructor aims along the
 * start-to-end vector and plays the fire sound. FinalizeSetup casts a ray rectangle between the
 * two objects' positions at that moment and passes any fixture it reports to RayCollisionEvent.
 * The first Update draws a purple lightning beam while the spell has an owner, then kills the
 * bullet. Damage is the spell's component 0 times the cast's base damage modifier.
 */
namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_ConnectingBeam_Bullet : Bullet
    {
        FarseerPhysics.Dynamics.Fixture target_fixture;
        Microsoft.Xna.Framework.Vector2 target_point;

        Updatable origin;
        Updatable target;

        public Spell_ChaoticOne_ConnectingBeam_Bullet(Spell source, Updatable start, Updatable end, int unique_id_override, SpellCastData cast_data) : base(297, unique_id_override, source, cast_data)
        {
            this.SetDirectionRotationStandard(UberLibrary.uber_Misc.GetRadiansFromVector(UberLibrary.uber_Misc.GetVectorToVector(start.body.Position, end.body.Position)));
            this.origin = start;
            this.target = end;

            screen_source.PlaySEMSoundEffect(start.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletDamage()
        {
            // Example: a component value of 12 and a modifier of 1.5 give 18 damage.
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override void FinalizeSetup()
        {
            // The positions are read now, not at construction, so the ray follows wherever both
            // objects are when setup finishes.
            UberLibrary.uber_Misc.RayCastRectangle(this.origin.body.Position, this.target.body.Position, RayCollisionCheck, ref this.target_fixture, ref this.target_point, 2.1f, screen_source.World);

            // target_fixture stays null when the ray reports nothing, and then no hit is
            // processed.
            if (target_fixture != null)
            {
                RayCollisionEvent(target_fixture, target_point);
            }

            base.FinalizeSetup();
        }

        public override bool RayCollisionEvent(FarseerPhysics.Dynamics.Fixture b, Microsoft.Xna.Framework.Vector2 hit_point)
        {
            // Is a living object, deal it damage
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Living victims carry their Updatable in the body's UserData, which is why this
                // cast works after the victim check.
                Updatable o = (Updatable)b.Body.UserData;
                o.OnHit(this);
                return true;
            }

            // Is a solid or a wall, play explosion particle and sound
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat1 || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.All)
            {
                screen_source.TriggerPEMParticle(this.spell_source.particle_explosion, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(hit_point), visual_scale);
                screen_source.PlaySEMSoundEffect(hit_point, this.spell_source.s_explode, this.spell_source.s_explode_volume);
                return true;
            }
            // Any other fixture is neither damaged nor given an effect.
            return false;
        }

        public override void Update(Utilities.RunersTime time)
        {
            // Nothing is drawn again once the bullet is already marked for removal.
            if (remove_me)
            {
                return;
            }

            if (this.spell_source.owner != null)
            {
                UberLibrary.uber_Misc.RotateAboutOrigin(this.spell_source.owner.body.Position + this.direction,
                    this.spell_source.owner.body.Position,
                    90);

                Runers.Utilities.LightningDrawer l = new Utilities.LightningDrawer(this.screen_source, true, true);
                l.AddBeamCentered(origin.body.Position, target.body.Position, 4, 0, 50, Microsoft.Xna.Framework.Color.Purple, 255);
                screen_source.objects.Add(l);
            }
            // Die is called on every update that passes the guard, so the beam is drawn for one
            // frame only.
            this.Die(true);
        }
    }
}
