/*
 * Scans every .cs file under the src folder for literal asset names passed to Load<T>,
 * RegisterPEMParticle or RegisterSEMSoundEffect, then tries to open each one from the Content
 * folder the way the game's content manager finds it. Names whose open throws ContentLoadException
 * are collected, and the test fails if any are.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Runers.Framework;
using Xunit;

namespace Runers.Tests
{
    public class ContentTests
    {
        /// <summary>Opens asset files the way the game's content manager finds them.</summary>
        class ContentProbe : IgnoreCaseContentManager
        {
            public ContentProbe() : base(new GameServiceContainer(), "Content") { }
            /// <summary>
            /// Exposes the base's protected OpenStream, so a file's presence is checked without
            /// reading it as any asset type.
            /// </summary>
            public Stream Open(string asset_name) { return OpenStream(asset_name); }
        }

        [Fact]
        public void EveryAssetNamedInTheCodeIsInTheBuiltContent()
        {
            string dir = AppContext.BaseDirectory;
            // Walks up from the test output folder to the one holding src/Runers.csproj; if none
            // exists, GetDirectoryName reaches null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "src", "Runers.csproj")))
                dir = Path.GetDirectoryName(dir);
            // Captures a first argument that is a plain or verbatim string literal, optionally
            // named, followed by a comma or closing parenthesis, e.g.
            // Load<Texture2D>("Sprites/Rock") yields Sprites/Rock; names built from variables or
            // concatenation are not found.
            Regex call = new Regex(@"\b(?:Load\s*<[\w.]+>|RegisterPEMParticle|RegisterSEMSoundEffect)\s*\(\s*(?:\w+:\s*)?@?""([^""]+)""\s*[,)]");
            HashSet<string> names = new HashSet<string>(Directory.EnumerateFiles(Path.Combine(dir, "src"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => call.Matches(File.ReadAllText(f)).Select(m => m.Groups[1].Value)));
            // Guards against a pattern that silently matches almost nothing, which would let the
            // missing check pass trivially.
            Assert.True(names.Count > 1500, "asset names found: " + names.Count);

            ContentProbe probe = new ContentProbe();
            List<string> missing = new List<string>();
            foreach (string name in names)
            {
                try
                {
                    probe.Open(name).Dispose();
                }
                catch (ContentLoadException)
                {
                    missing.Add(name);
                }
            }
            Assert.Empty(missing);
        }
    }
}
