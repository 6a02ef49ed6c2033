/*
 * Plain data record for a room aura buff and the integer ids it cannot be placed with; the
 * constructor makes that list empty rather than null.
 */
using FarseerPhysics.SamplesFramework;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Runers.Utilities
{
    public class RoomAuraPack
    {
        public MasterBuffList room_aura;
        public List<int> cannot_be_placed_with;

        public RoomAuraPack()
        {
            cannot_be_placed_with = new List<int>();
        }
    }
}
