// Stand-in for Krypton's lights: a Light2D keeps what the game sets on it (texture, range, colour,
// intensity, shadow type, position, on/off, range automation, expiry) and hands it back.
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Krypton.Lights
{
    public enum ShadowType
    {
        Solid,
        Illuminated,
        Occluded,
    }

    public enum LightAutomationMode
    {
        Standard,
        Automatic,
        ConstantLoop,
        Intensity,
        Pulse,
        Time,
        Wave,
    }

    public interface ILight2D
    {
        bool IsOn { get; set; }
    }

    public class Light2D : ILight2D
    {
        private long expires_at = -1;

        public Texture2D Texture { get; set; }
        public float Range { get; set; }
        public Color Color { get; set; } = Color.White;
        public float Intensity { get; set; } = 1f;
        public ShadowType ShadowType { get; set; } = ShadowType.Solid;
        public Vector2 Position { get; set; }
        public bool IsOn { get; set; } = true;

        /// <summary>Seconds an expiring light lasts before the engine drops it.</summary>
        public float expire_period;

        public float range_min;
        public float range_max;
        public float range_speed;
        public LightAutomationMode automation_mode;
        public bool automation_flag;

        public Light2D()
        {
        }

        public Light2D(KryptonEngine krypton)
        {
        }

        public float X
        {
            get { return Position.X; }
            set { Position = new Vector2(value, Position.Y); }
        }

        public float Y
        {
            get { return Position.Y; }
            set { Position = new Vector2(Position.X, value); }
        }

        public void Activate()
        {
            IsOn = true;
        }

        public void Deactivate()
        {
            IsOn = false;
        }

        /// <summary>Starts the light's end: after expire_period seconds the engine drops it.</summary>
        public void Expire()
        {
            expires_at = Stopwatch.GetTimestamp() + (long)(expire_period * Stopwatch.Frequency);
        }

        public bool HasExpired
        {
            get { return expires_at >= 0 && Stopwatch.GetTimestamp() >= expires_at; }
        }

        public void SetRange(float range)
        {
            Range = range;
            range_min = range_max = range;
            range_speed = 0;
        }

        /// <summary>
        /// Keeps the range bounds and automation settings; the stand-in holds the range at min.
        /// </summary>
        public void SetRange(float min, float max, float speed, LightAutomationMode mode = LightAutomationMode.Standard, bool flag = false)
        {
            Range = min;
            range_min = min;
            range_max = max;
            range_speed = speed;
            automation_mode = mode;
            automation_flag = flag;
        }
    }
}
