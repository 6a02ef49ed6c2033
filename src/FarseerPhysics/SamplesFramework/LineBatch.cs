using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Collision.Shapes;

namespace FarseerPhysics.SamplesFramework
{
    /// <summary>
    /// A drawing class to draw shapes for testbed
    /// </summary>
    public class LineBatch : IDisposable
    {
        /// <summary>
        /// This is 500 vertices, or 250 lines per flush.
        /// </summary>
        private const int DefaultBufferSize = 500;

        private BasicEffect _basicEffect;
        private GraphicsDevice _device;

        /// <summary>
        /// Enforces strict Begin/End pairing. Draw calls and Flush throw outside a pair.
        /// </summary>
        private bool _hasBegun;

        private bool _isDisposed;

        private VertexPositionColor[] _lineVertices;
        private int _lineVertsCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="LineBatch"/> class.
        /// </summary>
        /// <param name="graphicsDevice">The graphics device.</param>
        public LineBatch(GraphicsDevice graphicsDevice)
            : this(graphicsDevice, DefaultBufferSize)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LineBatch"/> class.
        /// </summary>
        /// <param name="graphicsDevice">The graphics device.</param>
        /// <param name="bufferSize">Size of the buffer.</param>
        public LineBatch(GraphicsDevice graphicsDevice, int bufferSize)
        {
            if (graphicsDevice == null)
            {
                throw new ArgumentNullException("graphicsDevice");
            }

            _device = graphicsDevice;
            // Rounded down to an even length so each line's two vertices always fit together. For
            // example, 501 becomes 500.
            _lineVertices = new VertexPositionColor[bufferSize - bufferSize % 2];

            _basicEffect = new BasicEffect(graphicsDevice);
            // Needed for the per-vertex colours passed to the draw methods to show.
            _basicEffect.VertexColorEnabled = true;
        }
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Safe to call repeatedly. Only the BasicEffect is released, and the disposing false
            // path does nothing.
            if (disposing && !_isDisposed)
            {
                if (_basicEffect != null)
                {
                    _basicEffect.Dispose();
                }
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Prepares the graphics device for drawing lines and points.
        /// </summary>
        /// <param name="projection">The projection Matrix.</param>
        /// <param name="view">The view Matrix.</param>
        public void Begin(Matrix projection, Matrix view)
        {
            if (_hasBegun)
            {
                throw new InvalidOperationException("End must be called before Begin can be called again.");
            }

            _device.SamplerStates[0] = SamplerState.AnisotropicClamp;
            _basicEffect.Projection = projection;
            _basicEffect.View = view;
            // The pass is applied once here, so effect changes made after Begin take effect only
            // at the next Begin.
            _basicEffect.CurrentTechnique.Passes[0].Apply();

            _hasBegun = true;
        }
        public void DrawLineShape(Shape shape)
        {
            DrawLineShape(shape, Color.Black);
        }
        /// <summary>
        /// Queues a line shape for eventual drawing. This lets you easily draw shapes
        /// without using the AddPoint, AddLineInner, AddLineOuter methods.
        /// </summary>
        /// <param name="shape">The shape to draw.</param>
        /// <param name="color">The color to draw the shape.</param>
        public void DrawLineShape(Shape shape, Color color)
        {
            if (!_hasBegun)
            {
                throw new InvalidOperationException("Begin must be called before DrawLineShape can be called.");
            }
            // Only edge and loop shapes are supported. Any other shape type throws.
            if (shape.ShapeType != ShapeType.Edge && shape.ShapeType != ShapeType.Loop)
            {
                throw new NotSupportedException("The specified shapeType is not supported by LineBatch.");
            }

            if (shape.ShapeType == ShapeType.Edge)
            {
                // The count only grows in steps of 2 and the buffer length is even, so after this
                // check both slots written below are in range.
                if (_lineVertsCount >= _lineVertices.Length)
                    Flush();

                EdgeShape edge = (EdgeShape)shape;
                (_lineVertices[_lineVertsCount]).Position = new Vector3(edge.Vertex1, 0);
                (_lineVertices[_lineVertsCount + 1]).Position = new Vector3(edge.Vertex2, 0);
                (_lineVertices[_lineVertsCount]).Color = (_lineVertices[_lineVertsCount + 1]).Color = color;
                _lineVertsCount += 2;
            }
            else if (shape.ShapeType == ShapeType.Loop)
            {
                LoopShape loop = (LoopShape)shape;
                for (int i = 0; i < loop.Vertices.Count; i++)
                {
                    if (_lineVertsCount >= _lineVertices.Length)
                        Flush();

                    (_lineVertices[_lineVertsCount]).Position = new Vector3(loop.Vertices[i], 0);
                    (_lineVertices[_lineVertsCount + 1]).Position = new Vector3(loop.Vertices.NextVertex(i), 0);
                    (_lineVertices[_lineVertsCount]).Color = (_lineVertices[_lineVertsCount + 1]).Color = color;
                    _lineVertsCount += 2;
                }
            }
        }
        public void DrawLine(Vector2 v1, Vector2 v2)
        {
            DrawLine(v1, v2, Color.Black);
        }
        /// <summary>
        /// Queues a line for eventual drawing.
        /// </summary>
        /// <param name="v1">The start of the line.</param>
        /// <param name="v2">The end of the line.</param>
        /// <param name="color">The color to draw the line.</param>
        public void DrawLine(Vector2 v1, Vector2 v2, Color color)
        {
            if (!_hasBegun)
            {
                throw new InvalidOperationException("Begin must be called before DrawLineShape can be called.");
            }
            if (_lineVertsCount >= _lineVertices.Length)
                Flush();

            (_lineVertices[_lineVertsCount]).Position = new Vector3(v1, 0f);
            (_lineVertices[_lineVertsCount + 1]).Position = new Vector3(v2, 0f);
            (_lineVertices[_lineVertsCount]).Color = (_lineVertices[_lineVertsCount + 1]).Color = color;
            _lineVertsCount += 2;
        }
        public void End()
        {
            if (!_hasBegun)
            {
                throw new InvalidOperationException("Begin must be called before End can be called.");
            }

            // Draws whatever is still queued. This must happen before _hasBegun is cleared,
            // because Flush throws outside a Begin/End pair.
            Flush();

            _hasBegun = false;
        }


        private void Flush()
        {
            if (!_hasBegun)
            {
                throw new InvalidOperationException("Begin must be called before Flush can be called.");
            }
            // Fewer than 2 vertices means there is no line to draw.
            if (_lineVertsCount >= 2)
            {
                // The count is always even, so every queued vertex is drawn. For example, 500
                // vertices make 250 lines and the count goes back to 0.
                int primitiveCount = _lineVertsCount / 2;
                _device.DrawUserPrimitives(PrimitiveType.LineList, _lineVertices, 0, primitiveCount);

                // reset the line position
                _lineVertsCount -= primitiveCount * 2;
            }
        }
    }
}
