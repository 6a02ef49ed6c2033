/*
 * Pairs a runtime Type with an object array holding its data values.
 */
using System;
using Microsoft.Xna.Framework;

namespace Runers.Objects
{
    public struct BulletSyncData
    {
        public Type data_type;
        public object[] data_list;
    }
}
