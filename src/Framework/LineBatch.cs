using System;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Framework
{
	/// <summary>
	/// Batches the rendering of line strokes.  
	/// </summary>
	public class LineBatch : IDisposable
	{
		#region Fields

		private const int DefaultBufferSize = 500;

		private BasicEffect _basicEffect;
		private GraphicsDevice _device;
		private bool _hasBegun;
		private bool _isDisposed;
		private VertexPositionColor[] _lineVertices;
		private int _lineVertsCount;

		#endregion

		#region Setup

		/// <summary>
		/// Initializes a new instance of the <see cref="Runers.Framework.LineBatch"/> class.
		/// </summary>
		/// <param name="graphicsDevice">The graphics device.</param>
		public LineBatch(GraphicsDevice graphicsDevice) : this(graphicsDevice, DefaultBufferSize) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="Runers.Framework.LineBatch"/> class.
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
			// Rounds the capacity down to an even number so vertices always pair into whole lines.
			// For example, 501 becomes 500.
			_lineVertices = new VertexPositionColor[bufferSize - (bufferSize % 2)];

			_basicEffect = new BasicEffect(graphicsDevice);
			_basicEffect.VertexColorEnabled = true;
		}

		#endregion

		#region Disposal and Finalization

		/// <summary>
		/// Disposes the instance.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the instance.
		/// </summary>
		/// <param name="disposing">Specifies whether disposal was initiated by user code.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Only the effect is released here. The graphics device is not disposed.
			if (disposing && !_isDisposed)
			{
				if (_basicEffect != null) _basicEffect.Dispose();
				_isDisposed = true;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Allows for a more specialized BeginCustomDraw method that is specific to line drawing.
		/// </summary>
		/// <param name="projection">Projection.</param>
		/// <param name="view">View.</param>
		public void Begin(Matrix projection, Matrix view)
		{
			// Begin and End must alternate, and drawing and flushing are only allowed between
			// them.
			if (_hasBegun) throw new InvalidOperationException("End must be called before Begin can be called again.");

			// Set SamplerState to avoid TextBox flickering
			_device.SamplerStates[0] = SamplerState.AnisotropicClamp;

			_basicEffect.Projection = projection;
			_basicEffect.View = view;
			// The pass is applied once here, so every flush until End uses this projection and
			// view.
			_basicEffect.CurrentTechnique.Passes[0].Apply();

			_hasBegun = true;
		}

		/// <summary>
		/// Draws the line shape.
		/// </summary>
		/// <param name="shape">Shape.</param>
		public void DrawLineShape(Shape shape)
		{
			DrawLineShape(shape, Color.Black);
		}

		/// <summary>
		/// Draws the line shape.
		/// </summary>
		/// <param name="shape">Shape.</param>
		/// <param name="color">Color.</param>
		public void DrawLineShape(Shape shape, Color color)
		{
			if (!_hasBegun) throw new InvalidOperationException("Begin must be called before DrawLineShape can be called.");
			// Only edge and loop shapes are drawn; any other shape type throws.
			if (shape.ShapeType != FarseerPhysics.Collision.Shapes.ShapeType.Edge && shape.ShapeType != FarseerPhysics.Collision.Shapes.ShapeType.Loop) throw new NotSupportedException("The specified shapeType is not supported by LineBatch.");

			if (shape.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Edge)
			{
				// Flushes when full. Because the capacity is even and each line adds two vertices,
				// a buffer that is not full always has room for both.
				if (_lineVertsCount >= _lineVertices.Length)
				{
					Flush();
				}

				var edgeShape = (EdgeShape)shape;
				_lineVertices[_lineVertsCount].Position = new Vector3(edgeShape.Vertex1, 0f);
				_lineVertices[_lineVertsCount + 1].Position = new Vector3(edgeShape.Vertex2, 0f);

				_lineVertices[_lineVertsCount].Color = _lineVertices[_lineVertsCount + 1].Color = color;
				_lineVertsCount += 2;
			}
			else if (shape.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Loop)
			{
				var loopShape = (LoopShape)shape;

				// Each loop vertex is joined to the next one. NextVertex wraps the last index back
				// to the first, so the outline closes.
				for (var i = 0; i < loopShape.Vertices.Count; i++)
				{
					if (_lineVertsCount >= _lineVertices.Length)
					{
						Flush();
					}

					_lineVertices[_lineVertsCount].Position = new Vector3(loopShape.Vertices[i], 0f);
					_lineVertices[_lineVertsCount + 1].Position = new Vector3(loopShape.Vertices.NextVertex(i), 0f);

					_lineVertices[_lineVertsCount].Color = _lineVertices[_lineVertsCount + 1].Color = color;
					_lineVertsCount += 2;
				}
			}
		}

		/// <summary>
		/// Draws the line.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		public void DrawLine(Vector2 v1, Vector2 v2)
		{
			DrawLine(v1, v2, Color.Black);
		}


		/// <summary>
		/// Draws the line.
		/// </summary>
		/// <param name="v1">The v1.</param>
		/// <param name="v2">The v2.</param>
		/// <param name="color">The color.</param>
		public void DrawLine(Vector2 v1, Vector2 v2, Color color)
		{
			if (!_hasBegun) throw new InvalidOperationException("Begin must be called before DrawLineShape can be called.");
			if (_lineVertsCount >= _lineVertices.Length)
			{
				Flush();
			}

			_lineVertices[_lineVertsCount].Position = new Vector3(v1, 0f);
			_lineVertices[_lineVertsCount + 1].Position = new Vector3(v2, 0f);

			_lineVertices[_lineVertsCount].Color = _lineVertices[_lineVertsCount + 1].Color = color;
			_lineVertsCount += 2;
		}

		/// <summary>
		/// Finishes adding items to a batch, and flushes that batch to the screen.
		/// </summary>
		public void End()
		{
			if (!_hasBegun) throw new InvalidOperationException("Begin must be called before End can be called.");

			Flush();
			_hasBegun = false;
		}

		private void Flush()
		{
			if (!_hasBegun) throw new InvalidOperationException("Begin must be called before Flush can be called.");
			// With fewer than two vertices there is no whole line, so nothing is drawn.
			if (_lineVertsCount >= 2)
			{
				var primitiveCount = _lineVertsCount / 2;

				_device.DrawUserPrimitives(PrimitiveType.LineList, _lineVertices, 0, primitiveCount);
				// The count is always even, so this resets it to zero and the buffer is refilled
				// from the start.
				_lineVertsCount -= primitiveCount * 2;
			}
		}


		#endregion

	}
}
