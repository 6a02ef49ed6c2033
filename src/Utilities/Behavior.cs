using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.ScreenSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using UberLibrary;

namespace Runers.Utilities {
	public class BehaviorSpellOptions {
		public Spell spell; //What spell to fire
		public float cooldown; //Cooldown after firing
		/// <summary>
		/// The default of -1 is a negative weight.
		/// </summary>
		public float chance_weight = -1; //How likely to choose this behavior
		public float random_targeting_radius; //Can it point randomly w/in a certain radius
		public float cooldown_multiplier = 1; //Reduce/Increase timer
		/// <summary>
		/// When set, the manager waits on the spell's own cooldown after a cast instead of the
		/// cooldown given to AddSpell.
		/// </summary>
		public bool bm_cooldown_is_spells_cooldown = false;

		/// <summary>
		/// Both limits default to -1.
		/// </summary>
		public float min_distance_for_firing = -1; //Must be within these distances to fire
		public float max_distance_for_firing = -1;

		public delegate void SpellCastCallback();
		public SpellCastCallback cast_callback = null; //Callback when cast

		public BehaviorSpellOptions(Spell s) { spell = s; }
	}

	public class Behavior {
		public Updatable host; //The entity i work on!

		/// <summary>
		/// The property is auto-implemented with no backing logic, so any string, including null,
		/// can be stored.
		/// </summary>
		public string title { //Saves the mem addres, also for pickying via title
			get;
			set;
		}

		public bool can_move = true; //Allows the move command to take
		public bool can_shoot = true; //Allows the shoot command to take

		public bool ends_on_getting_hurt = false; //Ends the behavior the next time the host gets hurt
		public int ends_on_getting_hurt_next_behavior = -1; //Sets the next select behavior

		public List<int> can_shoot_spells = new List<int>(); //Access Host.spells for which to check
		public int ends_on_specific_spell_shoot = -1;
		public bool ends_on_spell_shoot = false; //Ends after shooting a spell from the above indicies
		public int ends_on_spell_shoot_next_behavior = -1; //Sets the next select behavior

		public float ends_at_time = -1; //-1 never
		public float time_elapsed_callback_time = -1;

		public bool ends_at_finished = true; //If there are no commands
		public bool ends_at_collision = false; //Any collision ends behavior
		public float ends_at_life_percent; //When an entity is at x% life (positive)
		public int ends_at_life_percent_next_behavior = -1; //Next behavior set

		public List<Category> collision_end_categories = new List<Category>(); //What collisions to trigger to END a behavior

		//***
		public bool travels_on_path = false; //Entity travels via path points until something happens or done
		/// <summary>
		/// Entries are (Row, Column) tile coordinates, not pixel positions.
		/// </summary>
		public List<Point> travels_on_path_points = new List<Point>(); //Points to travel on (Row, Column)
		public int current_path_target = 0; //Current tile we are moving to, saved
		public int travels_on_path_next_behavior = -1; //Next behavior chosen upon finishing a path
		public PathPointReachedCallback path_point_callback; //Callback when a point has been reached
		public float path_distance_to_trigger_point = 0.2f; //When to trigger a point
		public bool path_point_reached_instant_direction_change; //If true, finding the next path node will happen instantly. IF False, the entity will make a point to first stop on it
		//***

		public bool zigs = false; //Zig left/right at preset intervals
		public float zig_degrees = 45; //Max randomized deviation

		public List<int> omitted_random_behaviors = new List<int>();
		public List<int> possible_random_behaviors = new List<int>(); //When chosen randomly, these reflect the possible next states
		public int next_behavior = -1; //-1 never, else when the behavior ends, this is picked
		public float random_chance_weight = 1; //Should this a random behavior be picked? how likely

		//***
		public bool moves_regarding_target = true; //If true, follows the target. If false, ignores target and moves to the directions its told

		public Updatable target = null; //Host's target thats passed on, by an Attack_Null, an Attack_Target with true, or manual 
		public bool new_target_closest_hostile = true; //If attack null set a target, this says wether it is closest hostile or random.
		public bool new_target_random_hostile = false; //If attack null set a target, this says wether it is closest hostile or random. Good for odd platformers...
		public UpdatableType new_target_override_affiliation = UpdatableType.Bullet; //Override for a specific target type, bullets default base on host affiliation

		public bool new_direction_is_random_direction = false; //If attack_null sets a direction targetless, set it to a random vector upon calling
		public bool new_target_random_point = false; //Find a target pointless
		public System.Type new_target_is_class_type; //Class Type
		public bool new_target_requires_null_target = false; //Requires the new target to be a null. If a target already exists, cancel this action. The target being made must not be the same
		public float preferred_distance = -1; //How close the entity should attempt getting to the target
		public bool strafe_if_in_preffered_distance = true; //Strafe when in the preffered distance
		public float minimum_distance = -1; //How close the entity MUST be from the target, else they back out if a target exists. Will Call the Melee_Attack method
		public float maximum_distance = -1; //How close the entity MUST be from the target, else they approach the target. Will Call the Ranged_Attack method

		public bool strafes = false; //Move perpendicular to the desired move direction
		/// <summary>
		/// 1 means left, which is clockwise. A negative value means the direction is random.
		/// </summary>
		public int strafe_direction; // 1 Left = Clockwise, Random <0

		public bool ends_if_outside_range_bound = false; //Ends behavior if target is nearby anyway
		public bool ends_if_inside_range_bound = false; //Ends here regardless

		public bool hugs_walls_destructibles = false; //Hugs walls, destrcutibles sometimes, wont attract others
		public bool hugs_walls_clockwise = true; //Hugs Clock+ or Counter- clock wise
		public bool hugs_walls_temporarily_swapped = false;
		public bool direction_check_every_step = false; //Per Update of the hugger
		public bool find_direction_every_step = false; //Per Update of the move

		public BehaviorCallback move_to_point_reached_callback;
		public BehaviorCallback init_callback; //Called with arriving_callback when the behavior starts
		public BehaviorCallback collision_callback; //Called when a collision_end_categories contact ends the behavior
		public BehaviorCallback dodge_callback;
		public FindTargetOverride new_target_override_function; //Replaces the default choice of a new target
		public GetDirectionPointOverride move_to_point_override_function; //Replaces the point moved toward
		public object user_data; //Free slot for the host's own data
		public float zig_preference = 0; //Bias of the zig side, -1 to 1
		public bool bullet_dodging = false;
		public bool predictive_movement = false;
		public bool avoids_wall_pillars = true;
		public HugsWallsDirection hugs_walls_mode = HugsWallsDirection.None;
		public float new_direction_is_specific_direction = -1; //Radians; -1 none
		public BehaviorCallback time_elapsed_callback;
		public BehaviorCallback arriving_callback;
		public BehaviorCallback departing_callback;
		public RemoveHealthCallback on_hurt_callback;

		public bool expire_me = false; //Kill me if i wont move anywhere at all
		//***

		public Vector2 move_to_point = Vector2.Zero;
		public Vector2 target_point = Vector2.Zero; //Point targeting in pixel coordinates
		public int target_direction = -1; //Clock position targeting
		public Vector2 cursor_point = Vector2.Zero; //Pointing for mouse cursor

		public TimeSpan behavior_begin_time = TimeSpan.Zero; //Saved time since we started this behavior
		public TimeSpan last_direction_check = TimeSpan.Zero;
		public TimeSpan last_target_check = TimeSpan.Zero;
		public TimeSpan last_move_command_time = TimeSpan.Zero; //Hacky fix

		public Vector2 direction = Vector2.Zero; //Direction

		public bool moving = true;
		public bool look_at_target = true;
		public bool first_time = true;
		public float look_speed = 3.14f;
		public float direction_check_cooldown = 1.0f;
		public float target_check_cooldown = 1.0f;
		public float move_move = 1;
		public float ends_at_flat_life_loss_amount = -1;
		public float life_lost_since_behavior_started = 0;

		public bool avoids_hazards = true;
		public bool smart_cover = true;

		public bool one_shot = false;
		public bool ends_at_flat_life_loss = false;

		public float move_wait = 0; //Gives the behavior a chance before it moves

		public int move_to_point_reached_next_behavior = -1; //The next behavior selected when the enemy is finished with the point
		public float move_to_point_distance_to_trigger = 0.3f;


		public bool CheckSmartCover(Vector2 target) {
			// With smart cover off, every target counts as in the open.
			if (!smart_cover) return true;
			//If no destrucible blocks in front, then good

			//If there are some, but its more towards us than the target, then fine

			Vector2 start = host.body.Position;
			Vector2 end = target;
			// A zero-length cast has no direction, so a target on the host's own position always
			// counts as uncovered.
			if (start == end) return true;

			Fixture f = null;
			Vector2 origin = Vector2.Zero, normal = Vector2.Zero;

			// The ray is cast as a rectangle twice the host's body size wide, so blocks beside the
			// line of fire also count as cover. Only fixtures passing
			// RayCollisionCheckForDestructibles are reported in f and origin.
			uber_Misc.RayCastRectangle(start, end, RayCollisionCheckForDestructibles, ref f, ref origin, (host as Hittable).body_size*2, host.screen_source.World);

			if (f == null) return true;

			float dist = Vector2.Distance(host.body.Position, origin);
			float target_dist = Vector2.Distance(host.body.Position, target);

			// Cover only blocks firing when the target is over 2.5 units away and the destructible
			// hit lies in the nearer half of the path. Example: target 6 away, block hit 2 away,
			// ratio 0.33, so this returns false; a block 4 away gives 0.67 and firing is allowed.
			if (target_dist > (2.5f/*Need to be a little close for this*/) && dist / target_dist < 0.5f) return false;

			return true;
		}

		/// <summary>
		/// Ray cast check for destructible blocks
		/// </summary>
		/// <param name="b">Fixture hit by the ray</param>
		/// <returns>True if the fixture's body is in the destructible category</returns>
		private bool RayCollisionCheckForDestructibles(Fixture b) {
			// This is an exact match against Cat9 alone, so a body that is also in other
			// categories does not count as a destructible here.
			if (b.Body.CollisionCategories == Category.Cat9)  return true;
			return false;
		}

		private bool HugWallRayCastCheck(Fixture b) {
			if (host.FixtureInCategories(b, Category.Cat9, Category.Cat1, Category.Cat7, Category.All)) return true;
			return false;
		}


		public Vector2 GetHuggingDirection() {  //Using raycast, figure out which way we can go.
			// The probe reaches four body sizes but never less than 2 units, so small hosts still
			// see walls in time. Example: body_size 0.3 gives 1.2, raised to 2.
			float ray_length = Math.Max(2, ((host as Hittable).body_size*4f));//how far should we find direction, depends on our radius
			// This is the distance covered in one 1/60 step scaled by ray_length. Example:
			// ray_length 2 and speed 3 give 0.1 extra reach for the outer check.
			float ray_movement_needed = ray_length * (host as Entity).GetCurrentMoveSpeed() /60;//how far forward we might move

			Fixture f = null;
			Vector2 n = Vector2.Zero;
			// Rotation signs below rely on this: +1 sweeps clockwise and -1 counter-clockwise.
			int iter_direction = hugs_walls_clockwise ? 1/*clockwise*/ : -1/*counter clock*/;


			Vector2 dir = Vector2.One;
			// A zero direction would make every ray below zero length and Normalize would give
			// NaN, so it is seeded with (1,1) instead.
			if (direction == Vector2.Zero) direction = Vector2.One;
			//Trace a line of entity distance towards my direction

			PhysicsGameScreen bound = host.screen_source;
			// The outer branch runs only when no destructible and no room wall lies within
			// ray_length of the host.
			if (uber_Misc.CollisionCircle(bound, host.body.Position, ray_length, new UpdatableType[] { UpdatableType.Destructible }).Count == 0 && !uber_Misc.CollisionCircleWalls(host.screen_source.current_room, host.body.Position, ray_length)/*We are outside range*/) {
				// If the circle enlarged by the movement margin is also clear, the current heading
				// is kept unchanged.
				if (uber_Misc.CollisionCircle(host.screen_source, host.body.Position, ray_length + ray_movement_needed, new UpdatableType[] { UpdatableType.Destructible }).Count == 0 && !uber_Misc.CollisionCircleWalls(host.screen_source.current_room, host.body.Position, ray_length + ray_movement_needed)/*Halt*/) {
					//In about 1 seconds, if we keep going in our hugging direction. Are we at least 1m out of the range bound?
					return direction;
				} else {
					//We are about to hit a wall
					//Find a good direction to go clock or counter wise, return that:    
					dir = Vector2.One;
					// The sweep turns in 20 degree steps in the hugging sense and stops at the
					// first ray that hits a wall, a destructible or another category passed to
					// FixtureInCategories. If nothing is hit, dir is left at the 340 degree ray.
					for (int i = 0; i < 360; i += 20) {
						dir = direction * (ray_length + ray_movement_needed);
						uber_Misc.RotateVector(ref dir, MathHelper.ToRadians(i) * iter_direction);
						dir = host.body.Position + dir;

						uber_Misc.RayCast(host.body.Position, dir, HugWallRayCastCheck, ref f, ref n, host.screen_source.World);
							if (f != null) break;
					}
					// dir is converted back from a world point to an offset before normalizing, so
					// the returned value is a unit direction.
					dir -= host.body.Position;
					dir.Normalize();
					return dir;
				}
			}
			else { //We are close to a wall, turn in the hugging direction if it blocks us, else search for it
				uber_Misc.RayCast(host.body.Position, host.body.Position + direction * ray_length, HugWallRayCastCheck, ref f, ref n, host.screen_source.World);
				// When the wall is straight ahead, the stored direction itself is turned a quarter
				// turn against the hugging sense. This change persists into later calls.
				if (f != null) {
					uber_Misc.RotateDirectionVector(ref direction, -MathHelper.PiOver2 * iter_direction);
					return direction;
				}
				// Near a wall with the way ahead clear, the sweep looks for the wall again using
				// the shorter ray_length with no movement margin.
				for (int i = 0; i < 360; i += 20) {
					dir = direction * ray_length;
					uber_Misc.RotateVector(ref dir, MathHelper.ToRadians(i) * iter_direction);
					dir = host.body.Position + dir;

					uber_Misc.RayCast(host.body.Position, dir, HugWallRayCastCheck, ref f, ref n, host.screen_source.World);
					if (f != null) break;
				}
				dir -= host.body.Position;
				// The found wall direction is bent 45 degrees back against the hugging sense, so
				// the host moves along the wall rather than into it.
				uber_Misc.RotateVector(ref dir, MathHelper.PiOver4 * -iter_direction);
				dir.Normalize();
				return dir;
			}
		}




	}
}
