// Stands in for the compiled Effects/basicEffect.fx, which can't be built here: MonoGame's effect
// compiler needs Wine, and the Linux/Arm build machines have none. This writes the same effect in
// MonoGame's DesktopGL effect format (MGFX version 10: the GLSL text of each shader, then the
// parameters, the techniques and their passes) and loads it through Effect's own constructor.
using System.IO;
using System.Text;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// The shared effect. Its sprite techniques hold a pixel shader only, so SpriteBatch's own vertex
    /// shader places the sprites with the matrix given to Begin; they read the varyings that shader
    /// writes (vFrontColor, vTexCoord0). Pretransformed draws vertex colours at positions that are
    /// already in clip space.
    /// </summary>
    public static class BasicEffectBuilder
    {
        private const string SpritePixelShader =
            "uniform sampler2D ps_s0;\nuniform vec4 ps_uniforms_vec4[1];\nvarying vec4 vFrontColor;\nvarying vec4 vTexCoord0;\n" +
            "void main()\n{\n    vec4 c = texture2D(ps_s0, vTexCoord0.xy) * vFrontColor;\n" +
            "    vec4 g = vec4(vec3(dot(c.rgb, vec3(0.299, 0.587, 0.114))), c.a);\n    gl_FragColor = COLOR;\n}\n";

        // Each sprite technique's name and its pixel colour (c: the sprite's, g: its grey). Colours
        // are premultiplied, so a transparency scales all four channels.
        private static readonly string[,] SpriteTechniques =
        {
            { "Grayscale", "g" },
            { "GrayscaleTransparent", "g * ps_uniforms_vec4[0].x" },
            { "VeryTransparent", "c * 0.25" },
            { "Shifting", "c.brga" },
        };

        // posFixup is MonoGame's: it flips Y while a render target is bound and maps depth to OpenGL's.
        private const string PretransformedVertexShader =
            "uniform vec4 posFixup;\nattribute vec4 vs_v0;\nattribute vec4 vs_v1;\nvarying vec4 vFrontColor;\n" +
            "void main()\n{\n    gl_Position = vs_v0;\n    vFrontColor = vs_v1;\n" +
            "    gl_Position.y = gl_Position.y * posFixup.y;\n    gl_Position.xy += posFixup.zw * gl_Position.ww;\n" +
            "    gl_Position.z = gl_Position.z * 2.0 - gl_Position.w;\n}\n";

        private const string PretransformedPixelShader =
            "varying vec4 vFrontColor;\nvoid main()\n{\n    gl_FragColor = vFrontColor;\n}\n";

        public static Effect Build(GraphicsDevice device)
        {
            int sprites = SpriteTechniques.GetLength(0);
            MemoryStream stream = new MemoryStream();
            BinaryWriter w = new BinaryWriter(stream);
            w.Write(Encoding.ASCII.GetBytes("MGFX"));
            w.Write((byte)10);      // format version
            w.Write((byte)0);       // profile: OpenGL
            w.Write(0x42456678);    // the key the device caches the effect under

            // One constant buffer, the pixel shaders' uniforms: parameter 0 (xAlpha) at offset 0.
            w.Write(1);
            w.Write("ps_uniforms_vec4");
            w.Write((short)16);
            w.Write(1);
            w.Write(0);
            w.Write((ushort)0);

            // Shaders: one pixel shader per sprite technique, then Pretransformed's two.
            w.Write(sprites + 2);
            for (int i = 0; i < sprites; i++)
                WriteShader(w, false, SpritePixelShader.Replace("COLOR", SpriteTechniques[i, 1]));
            WriteShader(w, true, PretransformedVertexShader);
            WriteShader(w, false, PretransformedPixelShader);

            // Parameters: 0 xAlpha (a float, 1 until set), 1 the sprite texture.
            w.Write(2);
            WriteParameter(w, EffectParameterClass.Scalar, EffectParameterType.Single, "xAlpha", 1);
            WriteParameter(w, EffectParameterClass.Object, EffectParameterType.Texture2D, "Texture", 0);

            // Techniques, one pass each; a sprite pass keeps SpriteBatch's vertex shader (-1).
            w.Write(sprites + 1);
            for (int i = 0; i <= sprites; i++)
            {
                w.Write(i < sprites ? SpriteTechniques[i, 0] : "Pretransformed");
                w.Write(0);         // annotations
                w.Write(1);         // passes
                w.Write("P0");
                w.Write(0);         // the pass's annotations
                w.Write(i < sprites ? -1 : sprites);        // vertex shader
                w.Write(i < sprites ? i : sprites + 1);     // pixel shader
                w.Write(false);     // no blend, depth-stencil or rasterizer state of its own
                w.Write(false);
                w.Write(false);
            }
            w.Write(Encoding.ASCII.GetBytes("MGFX"));
            return new Effect(device, stream.ToArray());
        }

        private static void WriteShader(BinaryWriter w, bool vertex, string code)
        {
            byte[] text = Encoding.ASCII.GetBytes(code);
            bool sampled = code.Contains("ps_s0");
            w.Write(vertex);
            w.Write(text.Length);
            w.Write(text);

            // The sampler: 2D, texture and sampler slot 0, no state of its own, fed by parameter 1.
            w.Write((byte)(sampled ? 1 : 0));
            if (sampled)
            {
                w.Write(new byte[] { 0, 0, 0, 0 });
                w.Write("ps_s0");
                w.Write((byte)1);
            }

            // Constant buffer 0, then the vertex attributes: position and colour.
            w.Write((byte)(sampled ? 1 : 0));
            if (sampled)
                w.Write((byte)0);
            w.Write((byte)(vertex ? 2 : 0));
            if (vertex)
            {
                w.Write("vs_v0");
                w.Write((byte)VertexElementUsage.Position);
                w.Write((byte)0);
                w.Write((short)0);
                w.Write("vs_v1");
                w.Write((byte)VertexElementUsage.Color);
                w.Write((byte)0);
                w.Write((short)1);
            }
        }

        private static void WriteParameter(BinaryWriter w, EffectParameterClass kind, EffectParameterType type, string name, int size)
        {
            w.Write((byte)kind);
            w.Write((byte)type);
            w.Write(name);
            w.Write("");            // semantic
            w.Write(0);             // annotations
            w.Write((byte)size);    // rows
            w.Write((byte)size);    // columns
            w.Write(0);             // elements
            w.Write(0);             // struct members
            if (size > 0)
                w.Write(1f);
        }
    }
}
