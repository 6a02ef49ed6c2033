/*
 * Bundles a script callback with a float time and the data object it receives.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    public delegate void ScriptFunction(RunersTime time, object data);

    public struct ScriptStructure
    {
        public ScriptFunction function;
        public float time;
        public object data;
    }
}
