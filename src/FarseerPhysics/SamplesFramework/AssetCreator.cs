/*
 * Builds textures for physics shapes by drawing them on the GPU. A polygon or circle is converted
 * from simulation to display units and centered on the origin. It is then split into triangles
 * filled with a tiled pattern tinted by a color, outlined in black, and rendered into an
 * off-screen target whose pixels are copied into a new Texture2D. TextureFromShape dispatches to
 * the vertex or ellipse builders, and both end in RenderTexture. RenderTexture adds a one-pixel
 * margin around every texture, which is the extra pixel CalculateOrigin adds.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;

namespace FarseerPhysics.SamplesFramework
{
    public class AssetCreator
    {
        /// <summary>
        /// Number of rim points used for an ellipse: the fan in EllipseTexture makes CircleSegments
        /// - 2 = 30 triangles and the outline CircleSegments = 32 line segments.
        /// </summary>
        private const int CircleSegments = 32;

        private GraphicsDevice _device;
        /// <summary>
        /// Shared by every RenderTexture call, which overwrites its projection, view and texture
        /// settings each time.
        /// </summary>
        private BasicEffect _effect;

        public AssetCreator(GraphicsDevice device)
        {
            _device = device;
            _effect = new BasicEffect(_device);
        }

        /// <summary>
        /// Takes the component-wise minimum of the world-space lower bounds of every child of every
        /// fixture, so the lowest X and lowest Y may come from different fixtures. It returns the
        /// offset from that corner to the body position in display units, plus one pixel for the
        /// texture margin. Example: position (2, 3) and combined lower bound (1.5, 2) give
        /// ToDisplayUnits((0.5, 1)) + (1, 1). With no fixtures the minimum stays at float.MaxValue.
        /// </summary>
        public static Vector2 CalculateOrigin(Body b)
        {
            Vector2 max = new Vector2(float.MaxValue);
            Collision.AABB result;
            Common.Transform t;

            b.GetTransform(out t);

            for (int i = 0; i < b.FixtureList.Count; i++)
            {
                for (int j = 0; j < b.FixtureList[i].Shape.ChildCount; j++)
                {
                    b.FixtureList[i].Shape.ComputeAABB(out result, ref t, j);
                    Vector2.Min(ref max, ref result.LowerBound, out max);
                }
            }

            return ConvertUnits.ToDisplayUnits(b.Position - max) + new Vector2(1);
        }

        /// <summary>
        /// Circles go through CircleTexture with the shape radius and polygons through their vertex
        /// list; edge shapes and any other type throw NotSupportedException.
        /// </summary>
        public Texture2D TextureFromShape(Shape shape, Texture2D pattern, Color color, float materialScale)
        {
            switch (shape.ShapeType)
            {
                case ShapeType.Circle:
                    return CircleTexture(shape.Radius, pattern, color, materialScale);

                case ShapeType.Polygon:
                    PolygonShape poly = (PolygonShape)shape;

                    return TextureFromVertices(poly.Vertices, pattern, color, materialScale);
                case ShapeType.Edge:
                default:
                    throw new NotSupportedException("The specified shape type is not supported.");
            }
        }

        public Texture2D TextureFromVertices(Vertices vertices, Texture2D pattern, Color color, float materialScale)
        {
            // Scaling by ToDisplayUnits(Vector2.One) turns simulation units into pixels.
            // Translating by the negated box center puts the bounding box around the origin, where
            // RenderTexture's orthographic projection is centered.
            Vertices v = new Vertices(vertices);
            Vector2 us = ConvertUnits.ToDisplayUnits(Vector2.One);
            v.Scale(ref us);
            AABB bounds = v.GetCollisionBox();
            v.Translate(-bounds.Center);

            List<Vertices> triList;

            // Triangles are built as fans, which need convex pieces, so a concave outline is first
            // split by ear clipping; a convex one is used whole.
            if (!v.IsConvex())
            {
                triList = EarclipDecomposer.ConvexPartition(v);
            }
            else
            {
                triList = new List<Vertices>();
                triList.Add(v);
            }

            List<VertexPositionColorTexture[]> verticesFill = new List<VertexPositionColorTexture[]>(triList.Count);

            // Texture coordinates are pixel positions times materialScale / pattern width, and the
            // wrap sampler makes the pattern tile. Example: width 64 with materialScale 1 repeats
            // it every 64 pixels, and materialScale 2 every 32.
            materialScale /= pattern.Width;

            for (int i = 0; i < triList.Count; i++)
            {
                // A piece with n vertices is fanned from vertex 0 into n - 2 triangles; a quad
                // gives (0,1,2) and (0,2,3), six entries.
                verticesFill.Add(new VertexPositionColorTexture[3 * (triList[i].Count - 2)]);

                for (int j = 0; j < triList[i].Count - 2; j++)
                {
                    verticesFill[i][3 * j].Position = new Vector3(triList[i][0], 0);
                    verticesFill[i][3 * j + 1].Position = new Vector3(triList[i].NextVertex(j), 0);
                    verticesFill[i][3 * j + 2].Position = new Vector3(triList[i].NextVertex(j + 1), 0);

                    verticesFill[i][3 * j].TextureCoordinate = triList[i][0] * materialScale;
                    verticesFill[i][3 * j + 1].TextureCoordinate = triList[i].NextVertex(j) * materialScale;
                    verticesFill[i][3 * j + 2].TextureCoordinate = triList[i].NextVertex(j + 1) * materialScale;

                    verticesFill[i][3 * j].Color = verticesFill[i][3 * j + 1].Color = verticesFill[i][3 * j + 2].Color = color;
                }
            }

            // The outline follows the whole polygon, not the pieces, as 2 * Count line endpoints;
            // NextVertex wraps so the last edge returns to vertex 0.
            VertexPositionColor[] verticesOutline = new VertexPositionColor[2 * v.Count];

            for (int j = 0; j < v.Count; j++)
            {
                verticesOutline[2 * j].Position = new Vector3(v[j], 0);
                verticesOutline[2 * j + 1].Position = new Vector3(v.NextVertex(j), 0);
                verticesOutline[2 * j].Color = verticesOutline[2 * j + 1].Color = Color.Black;
            }

            // Size comes from the scaled bounding box and is truncated to whole pixels when passed
            // on.
            Vector2 size = new Vector2(bounds.UpperBound.X - bounds.LowerBound.X, bounds.UpperBound.Y - bounds.LowerBound.Y);

            return RenderTexture((int)size.X, (int)size.Y, pattern, verticesFill, verticesOutline);
        }

        public Texture2D CircleTexture(float radius, Texture2D pattern, Color color, float materialScale)
        {
            return EllipseTexture(radius, radius, pattern, color, materialScale);
        }

        /// <summary>
        /// Fans the ellipse from the rim point (radiusX, 0) at angle zero, so each triangle joins
        /// that anchor to two consecutive rim points starting at theta = circleRadians. The outline
        /// runs from the anchor to the first rim point, along each rim step, and from the last rim
        /// point back, filling all 64 slots.
        /// </summary>
        public Texture2D EllipseTexture(float radiusX, float radiusY, Texture2D pattern, Color color, float materialScale)
        {
            const float circleRadians = 0.19634955f;

            VertexPositionColorTexture[] v1 = new VertexPositionColorTexture[3 * (CircleSegments - 2)];
            VertexPositionColor[] v2 = new VertexPositionColor[2 * CircleSegments];
            float theta = circleRadians;

            radiusX = ConvertUnits.ToDisplayUnits(radiusX);
            radiusY = ConvertUnits.ToDisplayUnits(radiusY);
            materialScale /= pattern.Width;

            Vector2 center = new Vector2(radiusX, 0);

            for (int i = 0; i < CircleSegments - 2; i++)
            {
                Vector2 point1 = new Vector2(radiusX * (float)Math.Cos(theta), radiusY * (float)Math.Sin(theta));
                Vector2 point2 = new Vector2(radiusX * (float)Math.Cos(theta + circleRadians), radiusY * (float)Math.Sin(theta + circleRadians));

                v1[3 * i].Position = new Vector3(center, 0);
                v1[3 * i + 1].Position = new Vector3(point1, 0);
                v1[3 * i + 2].Position = new Vector3(point2, 0);

                v1[3 * i].TextureCoordinate = center * materialScale;
                v1[3 * i + 1].TextureCoordinate = point1 * materialScale;
                v1[3 * i + 2].TextureCoordinate = point2 * materialScale;

                v1[3 * i].Color = v1[3 * i + 1].Color = v1[3 * i + 2].Color = color;

                // The first iteration also writes the opening segment into slots 0 and 1, which is
                // why rim segments start at slot 2 * (i + 1).
                if (i == 0)
                {
                    v2[0].Position = new Vector3(center, 0);
                    v2[1].Position = new Vector3(point1, 0);
                    v2[0].Color = v2[1].Color = Color.Black;
                }

                // The last iteration (i = 29) writes the closing segment into slots 62 and 63.
                if (i == CircleSegments - 3)
                {
                    v2[2 * CircleSegments - 2].Position = new Vector3(point2, 0);
                    v2[2 * CircleSegments - 1].Position = new Vector3(center, 0);
                    v2[2 * CircleSegments - 2].Color = v2[2 * CircleSegments - 1].Color = Color.Black;
                }

                v2[2 * (i + 1)].Position = new Vector3(point1, 0);
                v2[2 * (i + 1) + 1].Position = new Vector3(point2, 0);
                v2[2 * (i + 1)].Color = v2[2 * (i + 1) + 1].Color = Color.Black;

                theta += circleRadians;
            }

            // The ellipse spans minus to plus each radius, so the target is twice each radius in
            // pixels.
            return RenderTexture((int)(radiusX * 2), (int)(radiusY * 2), pattern, v1, v2);
        }

        private Texture2D RenderTexture(int width, int height, Texture2D material, VertexPositionColorTexture[] verticesFill, VertexPositionColor[] verticesOutline)
        {
            List<VertexPositionColorTexture[]> fillList = new List<VertexPositionColorTexture[]>(1);
            fillList.Add(verticesFill);

            return RenderTexture(width, height, material, fillList, verticesOutline);
        }

        /// <summary>
        /// Draws the textured, vertex-colored fill, then the outline with texturing off, into a
        /// target two pixels larger than the shape, and copies the result out. Device states and
        /// effect fields are left as set here.
        /// </summary>
        private Texture2D RenderTexture(int width, int height, Texture2D material, List<VertexPositionColorTexture[]> verticesFill, VertexPositionColor[] verticesOutline)
        {
            Matrix view = Matrix.CreateTranslation(-0.5f, -0.5f, 0);
            PresentationParameters pp = _device.PresentationParameters;
            // The two extra pixels leave a one-pixel transparent border on each side.
            RenderTarget2D tar = new RenderTarget2D(_device, width + 2, height + 2, false, SurfaceFormat.Color, DepthFormat.None, pp.MultiSampleCount, RenderTargetUsage.DiscardContents);
            _device.RasterizerState = RasterizerState.CullNone;
            _device.SamplerStates[0] = SamplerState.LinearWrap;
            
            _device.SetRenderTarget(tar);
            _device.Clear(Color.Transparent);

            // The negative height flips Y so positive Y runs down the texture, which also reverses
            // triangle winding, hence CullNone above.
            _effect.Projection = Matrix.CreateOrthographic(width + 2, -height - 2, 0, 1);
            _effect.View = view;
            _effect.TextureEnabled = true;
            _effect.Texture = material;
            _effect.VertexColorEnabled = true;

            _effect.Techniques[0].Passes[0].Apply();

            for (int i = 0; i < verticesFill.Count; i++)
            {
                _device.DrawUserPrimitives<VertexPositionColorTexture>(PrimitiveType.TriangleList, verticesFill[i], 0, verticesFill[i].Length / 3);
            }

            // The pass must be applied again after disabling texturing so the black outline uses
            // vertex color only.
            _effect.TextureEnabled = false;
            _effect.Techniques[0].Passes[0].Apply();
            _device.DrawUserPrimitives<VertexPositionColor>(PrimitiveType.LineList, verticesOutline, 0, verticesOutline.Length / 2);

            // Switches back from the render target before its pixels are read.
            _device.SetRenderTarget(null);

            // Copies the pixels into a separate texture so the returned result stands apart from
            // the render target.
            Texture2D final = new Texture2D(_device, width + 2, height + 2);
            Color[] data = new Color[tar.Width * tar.Height];
            tar.GetData<Color>(data);
            final.SetData<Color>(data);
            
            return final;
        }
    }
}
