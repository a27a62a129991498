/*
 * Shows a window, attaches a graphics device to its handle and compiles a C# script file at run
 * time into an IScript object. FrameMove and FrameRender forward each frame to that object when
 * one is loaded, and FrameRender presents the device either way. Any load failure leaves no script
 * and puts the reason in the window title.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Windows.Forms;
using Microsoft.Xna.Framework.Graphics;

namespace Form_XNA2
{
    /// <summary>
    /// Contract a compiled script must meet; LoadScript looks the class up by this interface's
    /// name.
    /// </summary>
    public interface IScript
    {
        void FrameMove();
        void FrameRender(GraphicsDevice Device);
    }

    public class Form1 : Form
    {
        GraphicsDevice device;
        IScript script;

        public Form1()
        {
            Text = "Form_XNA2";
            // Program's loop runs only while the window is created.
            Show();

            PresentationParameters parameters = new PresentationParameters();
            parameters.DeviceWindowHandle = Handle;
            device = new GraphicsDevice(GraphicsAdapter.DefaultAdapter, GraphicsProfile.Reach, parameters);

            LoadScript("Script.cs");
        }

        public void LoadScript(string FileName)
        {
            CompilerResults results = Scripting.CompileScript(File.ReadAllText(FileName), typeof(IScript).Assembly.Location);
            // Cleared first, so a failed load drops the previous script instead of keeping it.
            script = null;
            // Warnings are skipped; the first real error goes into the title and stops the load.
            foreach (CompilerError error in results.Errors)
                if (!error.IsWarning)
                {
                    Text = FileName + ": " + error;
                    return;
                }

            script = (IScript)Scripting.FindInterface(results.CompiledAssembly, "IScript");
            if (script == null)
                Text = FileName + ": no class implements IScript";
        }

        public void FrameMove()
        {
            if (script != null)
                script.FrameMove();
        }

        public void FrameRender()
        {
            if (script != null)
                script.FrameRender(device);
            device.Present();
        }
    }
}
