/*
 * Counts frames and clears to a colour that moves from blue to red, repeating every 256 frames.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

class Script : Form_XNA2.IScript
{
    int frame;

    public void FrameMove()
    {
        ++frame;
    }

    public void FrameRender(GraphicsDevice Device)
    {
        // After one FrameMove, frame is 1, giving (1, 0, 254).
        Device.Clear(new Color(frame % 256, 0, 255 - frame % 256));
    }
}
