/*
 * Draws short-lived line effects such as jagged lightning, straight lines and circles as chains of
 * stretched pixel sprites. A LightningDrawer instance is an updatable screen object holding
 * several beams, each a point list with a colour, width and alpha kept at the same index in
 * parallel lists; Update lowers every alpha by its step and flags the object for removal once all
 * reach zero, while Draw renders the beams still visible. The static helpers either build such an
 * object and add it to the screen's objects, or, in the Batch variants, draw once into a sprite
 * batch the caller has already begun. BuildJaggedEdge supplies the zigzag point paths.
 */
namespace Runers.Utilities
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using ProjectMercury;
    using ProjectMercury.Emitters;
    using ProjectMercury.Modifiers;
    using Runers;
    using Runers.Objects;
    using Runers.ScreenSystem;
    using System;
    using System.Collections.Generic;
    using UberLibrary;

    internal class LightningDrawer : Updatable
    {
        /// <summary>
        /// Index i of beams, colors, widths, alphas and alphas_per_step all describe the same beam;
        /// AddBeam and AddCircle append to all five together.
        /// </summary>
        private List<List<Vector2>> beams;
        private List<Color> colors;
        private List<Vector2> points;
        private List<int> widths;
        private List<byte> alphas;
        private List<byte> alphas_per_step;
        private int particle_glow;
        /// <summary>
        /// When true, beam points are in simulation units and are converted to screen or display
        /// coordinates when drawn or used for particles.
        /// </summary>
        private bool sim_units = true;
        private bool use_particle = true;

        public LightningDrawer(PhysicsGameScreen sour) : this(sour, true, true)
        {
        }

        public LightningDrawer(PhysicsGameScreen sour, bool sim_units, bool particle)
        {
            this.screen_source = sour;
            this.sim_units = sim_units;
            base.updatable_type = UpdatableType.Script;
            this.beams = new List<List<Vector2>>();
            this.points = new List<Vector2>();
            this.colors = new List<Color>();
            this.widths = new List<int>();
            this.alphas = new List<byte>();
            this.alphas_per_step = new List<byte>();
            this.use_particle = particle;
            // The glow particle is registered on every construction and its id is kept for the
            // particle triggers in AddBeam and AddCircle.
            this.particle_glow = sour.RegisterPEMParticle("particles/non_spell_xml/lightning_glow");
        }

        /// <summary>
        /// The object adds itself to the screen and removes itself after fading; with the default
        /// alphas it goes 255, 175, 95, 15, then 0.
        /// </summary>
        public static void DrawLightning(Vector2 from, Vector2 to, float step_to_finish, float step_to_side, PhysicsGameScreen screen, Microsoft.Xna.Framework.Color color, byte initial_alpha = 0xff, byte alpha_step = 80)
        {
            LightningDrawer element = new LightningDrawer(screen, true, true);
            element.AddBeam(from, to, step_to_finish, step_to_side, 1, color, initial_alpha, alpha_step);
            screen.objects.Add(element);
        }

        /// <summary>
        /// Draws immediately with no fading, so it must run between the caller's SpriteBatch.Begin
        /// and End; a fresh random path is built on each call, so the bolt changes shape every
        /// time.
        /// </summary>
        public static void DrawLightningBatch(Vector2 from, Vector2 to, float step_to_finish, float step_to_side, PhysicsGameScreen screen, Microsoft.Xna.Framework.Color color, bool sim_units)
        {
            List<Vector2> list = BuildJaggedEdge(from, to, step_to_finish, step_to_side);
            for (int i = 0; i < (list.Count - 1); i++)
            {
                Vector2 vector = list[i];
                Vector2 vector2 = list[i + 1];
                if (sim_units)
                {
                    vector = screen.Camera.ConvertWorldToScreen(vector);
                    vector2 = screen.Camera.ConvertWorldToScreen(vector2);
                }
                // Each segment is the pixel texture rotated to the segment angle and stretched
                // along x to the segment length.
                float rotation = (float) Math.Atan2((double) (vector2.Y - vector.Y), (double) (vector2.X - vector.X));
                float scaleByX = Vector2.Distance(vector, vector2);
                screen.ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, vector, null, color, rotation, Vector2.Zero, new Vector2(scaleByX, 1f), SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Same single-segment drawing as DrawLightningBatch, without the jagged path.
        /// </summary>
        public static void DrawBufferLineBatch(PhysicsGameScreen source, Vector2 origin, Vector2 destination, Microsoft.Xna.Framework.Color c, bool sim_units)
        {
            Vector2 vector = origin;
            Vector2 vector2 = destination;
            if (sim_units)
            {
                vector = source.Camera.ConvertWorldToScreen(vector);
                vector2 = source.Camera.ConvertWorldToScreen(vector2);
            }
            float rotation = (float) Math.Atan2((double) (vector2.Y - vector.Y), (double) (vector2.X - vector.X));
            float scaleByX = Vector2.Distance(vector, vector2);
            source.ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, vector, null, c, rotation, Vector2.Zero, new Vector2(scaleByX, 1f), SpriteEffects.None, 0f);
        }

        public static void DrawBufferLine(PhysicsGameScreen source, Vector2 origin, Vector2 destination)
        {
            DrawBufferLine(source, origin, destination, Microsoft.Xna.Framework.Color.Black);
        }

        public static void DrawBufferLine(PhysicsGameScreen source, Vector2 origin, Vector2 destination, Microsoft.Xna.Framework.Color color)
        {
            LightningDrawer element = new LightningDrawer(source, true, false);
            // A side step of 0 gives a straight path of points; alpha 64 with step 33 fades 64,
            // 31, 0, so the line shows at two alpha levels before removal.
            element.AddBeam(origin, destination, 5f, 0f, 1, color, 0x40, 0x21);
            source.objects.Add(element);
        }

        public static void DrawIndicatorCircleBatch(PhysicsGameScreen source, Vector2 origin, float radius, Microsoft.Xna.Framework.Color color, bool sim_units)
        {
            List<Vector2> list = new List<Vector2>();
            List<List<Vector2>> list2 = new List<List<Vector2>>();
            int num = 0;
            // 33 points at angles k/32 of a full turn for k from 0 to 32; the last equals the
            // first, closing the circle with 32 segments.
            while (num <= 0x20)
            {
                list.Add(origin + new Vector2(((float) Math.Cos((double) (((float) num) / 32f * MathHelper.TwoPi))) * radius, ((float) Math.Sin((double) (((float) num) / 32f * MathHelper.TwoPi))) * radius));
                num++;
            }
            list2.Add(list);
            for (int i = 0; i < list2.Count; i++)
            {
                for (int j = 0; j < (list2[i].Count - 1); j++)
                {
                    Vector2 vector = list2[i][j];
                    Vector2 vector2 = list2[i][j + 1];
                    if (sim_units)
                    {
                        vector = source.Camera.ConvertWorldToScreen(vector);
                        vector2 = source.Camera.ConvertWorldToScreen(vector2);
                    }
                    float rotation = (float) Math.Atan2((double) (vector2.Y - vector.Y), (double) (vector2.X - vector.X));
                    float scaleByX = Vector2.Distance(vector, vector2);
                    source.ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, vector, null, color, rotation, Vector2.Zero, new Vector2(scaleByX, 1f), SpriteEffects.None, 0f);
                }
            }
        }

        public static void DrawIndicatorCircle(PhysicsGameScreen source, Vector2 origin, float radius)
        {
            DrawIndicatorCircle(source, origin, radius, Microsoft.Xna.Framework.Color.Black);
        }

        public static void DrawIndicatorCircle(PhysicsGameScreen source, Vector2 origin, float radius, Microsoft.Xna.Framework.Color color)
        {
            LightningDrawer element = new LightningDrawer(source, true, false);
            // 255 with step 128 fades to 127 and then to 0.
            element.AddCircle(origin, radius, 1, color, 0xff, 0x80);
            source.objects.Add(element);
        }

        /// <summary>
        /// Only checks that a beam was added, not whether any is still visible.
        /// </summary>
        public bool HasSomethingToDraw()
        {
            if (this.beams.Count == 0)
            {
                return false;
            }
            return true;
        }

        public void AddCircle(Vector2 origin, float radius, int width, Microsoft.Xna.Framework.Color color, byte initial_alpha, byte alpha_step_down)
        {
            List<Vector2> item = new List<Vector2>();
            // 65 points, the last repeating the first, make a closed ring of 64 segments.
            for (int i = 0; i <= 0x40; i++)
            {
                item.Add(origin + new Vector2(((float) Math.Cos((double) (((float) i) / 64f * MathHelper.TwoPi))) * radius, ((float) Math.Sin((double) (((float) i) / 64f * MathHelper.TwoPi))) * radius));
            }
            this.beams.Add(item);
            this.colors.Add(color);
            this.widths.Add(width);
            this.alphas.Add(initial_alpha);
            this.alphas_per_step.Add(alpha_step_down);
            // Before triggering, the glow's first emitter gets the beam colour and its first
            // modifier, taken as an OpacityModifier, half the beam's normalised alpha, so 255
            // gives 0.5; then one glow is triggered at each point, in display units.
            if (this.use_particle)
            {
                VariableFloat3 releaseColour = new VariableFloat3();
                releaseColour.Value = color.ToVector3();
                this.screen_source.GetPEMEmitter(this.particle_glow)[0].ReleaseColour = releaseColour;
                (this.screen_source.GetPEMEmitter(this.particle_glow)[0].Modifiers[0] as OpacityModifier).Initial = 0.5f * (((float) initial_alpha) / 255f);
                foreach (Vector2 vector in item)
                {
                    Vector2 vector2 = this.sim_units ? FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(vector) : vector;
                    this.screen_source.TriggerPEMParticle(this.particle_glow, vector2);
                }
            }
        }

        public void AddBeamCentered(Vector2 from, Vector2 to, float step_to_finish, float step_to_side, int width, Microsoft.Xna.Framework.Color color, byte initial_alpha, byte alpha_step_down = 20)
        {
            // The from-to direction, rotated by minus a quarter turn through
            // uber_Misc.RotateDirectionVector, is scaled by half the width (converted to
            // simulation units when needed) and both ends are shifted by it before the beam is
            // built.
            Vector2 sourceVector = uber_Misc.GetVectorToVector(from, to);
            uber_Misc.RotateDirectionVector(ref sourceVector, -MathHelper.PiOver2);
            if (this.sim_units)
            {
                sourceVector *= FarseerPhysics.SamplesFramework.ConvertUnits.ToSimUnits(((float) width) / 2f);
            }
            else
            {
                sourceVector *= ((float) width) / 2f;
            }
            this.AddBeam(from + sourceVector, to + sourceVector, step_to_finish, step_to_side, width, color, initial_alpha, alpha_step_down);
        }

        public void AddBeam(Vector2 from, Vector2 to, float step_to_finish, float step_to_side, int width, Microsoft.Xna.Framework.Color color, byte initial_alpha, byte alpha_step_down = 20)
        {
            List<Vector2> item = BuildJaggedEdge(from, to, step_to_finish, step_to_side);
            this.beams.Add(item);
            this.colors.Add(color);
            this.widths.Add(width);
            this.alphas.Add(initial_alpha);
            this.alphas_per_step.Add(alpha_step_down);
            if (this.use_particle)
            {
                VariableFloat3 releaseColour = new VariableFloat3();
                releaseColour.Value = color.ToVector3();
                this.screen_source.GetPEMEmitter(this.particle_glow)[0].ReleaseColour = releaseColour;
                (this.screen_source.GetPEMEmitter(this.particle_glow)[0].Modifiers[0] as OpacityModifier).Initial = 0.5f * (((float) initial_alpha) / 255f);
                foreach (Vector2 vector in item)
                {
                    Vector2 vector2 = this.sim_units ? FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(vector) : vector;
                    this.screen_source.TriggerPEMParticle(this.particle_glow, vector2);
                }
            }
        }

        /// <summary>
        /// Always converts to display units, so from and to must be in simulation units here.
        /// </summary>
        public static void TriggerParticleBeam(Vector2 from, Vector2 to, float step_to_finish, float step_to_side, int particle_pem_id, PhysicsGameScreen screen_source)
        {
            foreach (Vector2 vector in BuildJaggedEdge(from, to, step_to_finish, step_to_side))
            {
                Vector2 pixels = FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(vector);
                screen_source.TriggerPEMParticle(particle_pem_id, pixels);
            }
        }

        public static List<Vector2> BuildJaggedEdge(Vector2 from, Vector2 to, float step_to_finish, float step_to_side)
        {
            List<Vector2> list = new List<Vector2>();
            list.Add(from);
            // Step sizes arrive in display units and are converted, since the path itself is built
            // in simulation units.
            float num = FarseerPhysics.SamplesFramework.ConvertUnits.ToSimUnits(step_to_finish);
            float num2 = FarseerPhysics.SamplesFramework.ConvertUnits.ToSimUnits(step_to_side);
            float x = from.X;
            float y = from.Y;
            float radians = uber_Misc.GetRadiansBetweenPoints(from, to);
            float num6 = 0f;
            // Each pass re-aims at the target from the current point, advances by the forward
            // step, then offsets by num2 minus Globals.RandomFloat(2 times num2) along the heading
            // turned by minus a quarter pi (0.7853982); re-aiming each pass pulls the zigzag back
            // toward the target until within 0.4 sim units.
            while (Vector2.Distance(new Vector2(x, y), to) > 0.4)
            {
                radians = uber_Misc.GetRadiansBetweenPoints(new Vector2(x, y), to);
                x += ((float) Math.Cos((double) radians)) * num;
                y += ((float) Math.Sin((double) radians)) * num;
                num6 = num2 - Globals.RandomFloat(num2 * 2f);
                x += ((float) Math.Cos((double) (radians - 0.7853982f))) * num6;
                y += ((float) Math.Sin((double) (radians - 0.7853982f))) * num6;
                list.Add(new Vector2(x, y));
            }
            // The target is appended even when the last step landed on it: from (0,0) to (2,0)
            // with a 0.5 forward step in sim units and no side step gives (0,0), (0.5,0), (1,0),
            // (1.5,0), (2,0) and then (2,0) again.
            list.Add(to);
            return list;
        }

        public override void Draw(RunersTime time)
        {
            if (!base.remove_me)
            {
                // Opens its own sprite batch with the resolution transform, so it must not be
                // called while another batch on the same SpriteBatch is open.
                this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                for (int i = 0; i < this.beams.Count; i++)
                {
                    // Fully faded beams are skipped but stay in the lists.
                    if (this.alphas[i] > 0)
                    {
                        for (int j = 0; j < (this.beams[i].Count - 1); j++)
                        {
                            Vector2 vector = this.beams[i][j];
                            Vector2 vector2 = this.beams[i][j + 1];
                            if (this.sim_units)
                            {
                                vector = this.screen_source.Camera.ConvertWorldToScreen(vector);
                                vector2 = this.screen_source.Camera.ConvertWorldToScreen(vector2);
                            }
                            float rotation = (float) Math.Atan2((double) (vector2.Y - vector.Y), (double) (vector2.X - vector.X));
                            float scaleByX = Vector2.Distance(vector, vector2);
                            // The y scale is the beam width, so a width-3 beam is drawn three
                            // texture rows thick; the colour carries the beam's current alpha via
                            // uber_Misc.ApplyAlpha.
                            this.screen_source.ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, vector, null, uber_Misc.ApplyAlpha(this.colors[i], this.alphas[i]), rotation, Vector2.Zero, new Vector2(scaleByX, (float) this.widths[i]), SpriteEffects.None, 0f);
                        }
                    }
                }
                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        /// <summary>
        /// Fades by a fixed step per call, so fade speed follows the update rate rather than
        /// elapsed time.
        /// </summary>
        public override void Update(RunersTime time)
        {
            if (!base.remove_me)
            {
                for (int i = 0; i < this.beams.Count; i++)
                {
                    if (this.alphas[i] > 0)
                    {
                        // Clamps at zero before subtracting, since byte arithmetic would wrap: 50
                        // minus 80 would otherwise become 226 and the beam would keep drawing.
                        if (this.alphas[i] < this.alphas_per_step[i])
                        {
                            this.alphas[i] = 0;
                        }
                        else
                        {
                            this.alphas[i] = (byte) (this.alphas[i] - this.alphas_per_step[i]);
                        }
                    }
                }
                // Removal happens once no alpha is above zero, which is also true right away when
                // no beam was ever added.
                if (!this.alphas.Exists(b => b > 0))
                {
                    base.remove_me = true;
                }
            }
        }
    }
}
