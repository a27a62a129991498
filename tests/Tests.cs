/*
 * xUnit tests that build real Form1 windows, which load Script.cs from the working directory. They
 * check that frames run while the window exists, the colour the shipped script produces, error
 * text in the title, and Scripting's case-insensitive interface lookup.
 */
using System.CodeDom.Compiler;
using System.IO;
using Xunit;

namespace Form_XNA2
{
    public class Tests
    {
        [Fact]
        public void FramesRunUntilTheWindowCloses()
        {
            Form1 form = new Form1();
            // True because the constructor calls Show; Close then ends it.
            Assert.True(form.Created);
            form.FrameMove();
            form.FrameRender();
            form.Close();
            Assert.False(form.Created);
        }

        [Fact]
        public void ShippedScriptColoursTheFrame()
        {
            using (Form1 form = new Form1())
            {
                form.FrameMove();
                form.FrameRender();
                // One FrameMove sets frame to 1, and Clear copies (1, 0, 254) onto the form's
                // BackColor.
                Assert.Equal(System.Drawing.Color.FromArgb(1, 0, 254), form.BackColor);
            }
        }

        [Fact]
        public void ScriptErrorsShowInTheTitle()
        {
            using (Form1 form = new Form1())
            {
                File.WriteAllText("Broken.cs", "class A {\n int x = ; }");
                form.LoadScript("Broken.cs");
                Assert.Matches(@"^Broken\.cs: .*\(2,9\) : error CS1525: ", form.Text);

                // Compiles cleanly but has no IScript class, so the second message appears.
                File.WriteAllText("Plain.cs", "class A { }");
                form.LoadScript("Plain.cs");
                Assert.Equal("Plain.cs: no class implements IScript", form.Text);
            }
        }

        [Fact]
        public void ScriptingFindsInterfacesByNameIgnoringCase()
        {
            CompilerResults results = Scripting.CompileScript(
                "class A : System.IDisposable { public void Dispose() { new Microsoft.Xna.Framework.Color(1, 2, 3); } }", null);
            Assert.False(results.Errors.HasErrors);
            Assert.IsType(results.CompiledAssembly.GetType("A"), Scripting.FindInterface(results.CompiledAssembly, "idisposable"));
            // A is the only class here and does not implement IScript, so the lookup gives null.
            Assert.Null(Scripting.FindInterface(results.CompiledAssembly, "IScript"));
        }
    }
}
