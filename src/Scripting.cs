using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Reflection;

namespace Form_XNA2
{
    class Scripting
    {
        public static CompilerResults CompileScript(string Source, string Reference)
        {
            // Errors in the script are not thrown; they come back in the results' Errors list.
            CodeDomProvider compiler = new CSharpCodeProvider();
            CompilerParameters compile_params = new CompilerParameters();

            // Since we compile from a string we need to have the output in memory.
            compile_params.GenerateExecutable = false;
            // With the assembly in memory, callers get it from CompiledAssembly rather than from a
            // file path.
            compile_params.GenerateInMemory = true;

            // We don't need debug info. This way the latest script won't be locked.
            compile_params.IncludeDebugInformation = false;

            // If there is a reference, add it.
            if (Reference != null && Reference.Length > 0)
                compile_params.ReferencedAssemblies.Add(Reference);

            // Add a reference to the XNA library.
            compile_params.ReferencedAssemblies.Add("Microsoft.Xna.Framework.dll");

            // And a reference to the plain library.
            compile_params.ReferencedAssemblies.Add("System.dll");

            // Now compile the added strings.
            return compiler.CompileAssemblyFromSource(compile_params, Source);
        }

        public static object FindInterface(Assembly DLL, string InterfaceName)
        {
            // Look through all the types in the opened assembly.
            Type[] assembly_types = DLL.GetTypes();

            // GetTypes throws if any type in the assembly fails to load.
            for (int index = 0; index < assembly_types.Length; ++index)
            {
                // See if the type is an instance of the provided interface.
                Type type_temp = assembly_types[index];

                // The second argument makes the name match ignore case, and only the first
                // matching type is used.
                if (type_temp.GetInterface(InterfaceName, true) != null)
                {
                    // Create an object of this interface 
                    return DLL.CreateInstance(type_temp.FullName);
                }
            }

            // The interface wasn't found.
            return null;
        }
    }
}
