/*
 * Plain settings record for a placed buff or hazard object: which groups and bullets it affects,
 * whether it is a hazard that dies on walls, and its speed, duration, size and name. It has no
 * behaviour of its own.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using UberLibrary;

namespace Runers.Utilities
{
    public class BuffPlacerData
    {
        /// <summary>
        /// By default it does not move and affects nothing; a caller must set the affects flags for
        /// it to act on anyone.
        /// </summary>
        public float base_move_speed = 0;
        public bool affects_allies = false;
        public bool affects_allies_bullets = false;
        public bool affects_enemies = false;
        public bool affects_enemies_bullets = false;
        public bool affects_destructibles = false;
        public bool is_hazard = false;
        public bool dies_on_walls = false;
        public int unique_object_id = -1;

        public float duration = 1000f;
        public float size = 0.3f;

        public string hazard_name = "";

    }
}
