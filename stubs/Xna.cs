// Stand-in for Microsoft.Xna.Framework.dll: the members Form1 and the scripts call, with no
// renderer behind it.
using System;
using System.Windows.Forms;

namespace Microsoft.Xna.Framework
{
    public struct Color
    {
        public readonly byte R, G, B;

        public Color(int Red, int Green, int Blue)
        {
            R = (byte)Red;
            G = (byte)Green;
            B = (byte)Blue;
        }
    }
}

namespace Microsoft.Xna.Framework.Graphics
{
    public enum GraphicsProfile { Reach }

    public class GraphicsAdapter
    {
        public static readonly GraphicsAdapter DefaultAdapter = new GraphicsAdapter();
    }

    public class PresentationParameters
    {
        public IntPtr DeviceWindowHandle;
    }

    public class GraphicsDevice
    {
        Control window;

        public GraphicsDevice(GraphicsAdapter Adapter, GraphicsProfile Profile, PresentationParameters Parameters)
        {
            window = Control.FromHandle(Parameters.DeviceWindowHandle);
        }

        public void Clear(Color Color)
        {
            // Sets the control's BackColor, which the tests read back, where XNA would clear a
            // render target.
            window.BackColor = System.Drawing.Color.FromArgb(Color.R, Color.G, Color.B);
        }

        public void Present()
        {
            window.Refresh();
        }
    }
}
