// Stand-in for the host program (the CAD application). Usage:
//   mono AcadHost.exe [DRAWING.dwg] PLUGIN.dll...
// Opens the drawing (the stand-in's text format) if one is given, loads each plug-in, calls
// Initialize() of every IExtensionApplication class in it and prints one line per plug-in with
// its commands. Then it reads standard input line by line:
//   NAME                          runs the [CommandMethod("NAME")] (any case); the lines after it
//                                 answer the command's prompts
//   call Ns.Class.Method [args]   runs a public static method (int, double, bool and string
//                                 arguments; "quoted text" for spaces) and prints its result
//   DUMP                          prints every model-space entity in the drawing text format
//   anything else                 raises the active document's UnknownCommand event and prints
//                                 Unknown command "NAME".
// Errors print as "Error: <innermost exception type>: <message>" and the host goes on. The end of
// input ends the host, after Terminate() of every loaded application.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace AcadHost
{
    public class Host
    {
        private sealed class Command
        {
            internal string Name;
            internal MethodInfo Method;
        }

        private readonly List<Assembly> plugins = new List<Assembly>();
        private readonly List<string> pluginFolders = new List<string>();
        private readonly List<IExtensionApplication> applications = new List<IExtensionApplication>();
        private readonly Dictionary<string, Command> commands = new Dictionary<string, Command>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> commandObjects = new Dictionary<string, object>();
        /// <summary>Where the host prints: the current standard output (tests may redirect it).</summary>
        private static TextWriter output => Console.Out;

        /// <summary>A host with a fresh stand-in: one new empty drawing, nothing loaded.</summary>
        public Host()
        {
            StandInHost.Reset();
            AppDomain.CurrentDomain.AssemblyResolve += ResolveFromPluginFolders;
        }

        /// <summary>The command names found so far, as declared.</summary>
        public IEnumerable<string> CommandNames => commands.Values.Select(c => c.Name);

        /// <summary>Opens a drawing file of the stand-in's text format as the active document.</summary>
        public void OpenDrawing(string path)
        {
            StandInHost.OpenDrawing(path);
        }

        /// <summary>Loads each plug-in assembly, initializes its applications and prints its commands.</summary>
        public void Load(string[] paths)
        {
            foreach (string path in paths)
            {
                LoadOne(path);
            }
        }

        private void LoadOne(string path)
        {
            Assembly assembly;
            try
            {
                string full = Path.GetFullPath(path);
                pluginFolders.Add(Path.GetDirectoryName(full));
                assembly = Assembly.LoadFrom(full);
            }
            catch (System.Exception ex)
            {
                PrintError(ex);
                return;
            }
            plugins.Add(assembly);

            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(t => t != null).ToArray();
                foreach (System.Exception le in ex.LoaderExceptions.Take(5)) PrintError(le);
            }

            foreach (Type type in types)
            {
                if (type.IsAbstract || type.IsInterface || !typeof(IExtensionApplication).IsAssignableFrom(type)) continue;
                try
                {
                    IExtensionApplication app = (IExtensionApplication)Activator.CreateInstance(type, true);
                    applications.Add(app);
                    app.Initialize();
                }
                catch (System.Exception ex)
                {
                    PrintError(ex);
                }
            }

            List<string> names = new List<string>();
            foreach (Type type in types)
            {
                MethodInfo[] methods;
                try
                {
                    methods = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
                }
                catch (System.Exception)
                {
                    continue;
                }
                foreach (MethodInfo method in methods)
                {
                    foreach (CustomAttributeData data in method.GetCustomAttributesData())
                    {
                        if (data.AttributeType != typeof(CommandMethodAttribute) || data.ConstructorArguments.Count == 0) continue;
                        string name = data.ConstructorArguments[0].Value as string;
                        if (string.IsNullOrEmpty(name)) continue;
                        commands[name] = new Command { Name = name, Method = method };
                        names.Add(name);
                    }
                }
            }
            output.WriteLine("Loaded " + Path.GetFileName(path) + ": " + (names.Count == 0 ? "(no commands)" : string.Join(" ", names)));
            output.Flush();
        }

        private Assembly ResolveFromPluginFolders(object sender, ResolveEventArgs args)
        {
            string file = new AssemblyName(args.Name).Name + ".dll";
            foreach (string folder in pluginFolders)
            {
                string candidate = Path.Combine(folder, file);
                if (File.Exists(candidate)) return Assembly.LoadFrom(candidate);
            }
            return null;
        }

        /// <summary>Reads and runs lines until the input ends, then terminates the applications.</summary>
        public void Run(TextReader input)
        {
            StandInHost.Input = input;
            string line;
            while ((line = StandInHost.ReadCommandLine()) != null)
            {
                Execute(line);
            }
            Terminate();
        }

        /// <summary>Runs one command line (the prompts of a command read the following input).</summary>
        public void Execute(string line)
        {
            string text = line.Trim();
            if (text.Length == 0) return;
            output.WriteLine("Command: " + text);
            output.Flush();
            string word = text.Split(new[] { ' ', '\t' }, 2)[0];
            string name = word.TrimStart('_', '.', '\'');

            if (string.Equals(word, "call", StringComparison.OrdinalIgnoreCase))
            {
                Call(text.Substring(word.Length).Trim());
            }
            else if (string.Equals(name, "DUMP", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string entity in StandInHost.DumpModelSpace()) output.WriteLine(entity);
            }
            else if (commands.ContainsKey(name))
            {
                RunCommand(commands[name]);
            }
            else
            {
                try
                {
                    StandInHost.RaiseUnknownCommand(name);
                }
                catch (System.Exception ex)
                {
                    PrintError(ex);
                }
                output.WriteLine("Unknown command \"" + name.ToUpperInvariant() + "\".");
            }
            output.Flush();
        }

        /// <summary>
        /// Runs a command method: a static one directly, an instance one on an object of its class
        /// that is made on first use in each document and kept for that document, as AutoCAD does.
        /// </summary>
        private void RunCommand(Command command)
        {
            try
            {
                object target = null;
                if (!command.Method.IsStatic)
                {
                    Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                    string key = (doc == null ? 0 : doc.GetHashCode()) + "|" + command.Method.DeclaringType.AssemblyQualifiedName;
                    if (!commandObjects.TryGetValue(key, out target))
                    {
                        target = Activator.CreateInstance(command.Method.DeclaringType, true);
                        commandObjects[key] = target;
                    }
                }
                command.Method.Invoke(target, null);
            }
            catch (System.Exception ex)
            {
                PrintError(ex);
            }
        }

        private void Call(string rest)
        {
            List<string> words = SplitArguments(rest);
            if (words.Count == 0)
            {
                output.WriteLine("Error: usage: call Namespace.Class.Method [arguments]");
                return;
            }
            string target = words[0];
            string[] args = words.Skip(1).ToArray();
            int dot = target.LastIndexOf('.');
            if (dot <= 0)
            {
                output.WriteLine("Error: usage: call Namespace.Class.Method [arguments]");
                return;
            }
            string typeName = target.Substring(0, dot);
            string methodName = target.Substring(dot + 1);

            Type type = FindType(typeName);
            if (type == null)
            {
                output.WriteLine("Error: no class " + typeName);
                return;
            }
            MethodInfo chosen = null;
            object[] values = null;
            foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                if (m.Name != methodName || m.GetParameters().Length != args.Length) continue;
                object[] converted;
                if (TryConvert(m.GetParameters(), args, out converted))
                {
                    chosen = m;
                    values = converted;
                    break;
                }
            }
            if (chosen == null)
            {
                output.WriteLine("Error: no public static method " + methodName + " of " + type.FullName + " takes " + args.Length + " argument(s) like these");
                return;
            }
            try
            {
                object result = chosen.Invoke(null, values);
                if (chosen.ReturnType != typeof(void)) output.WriteLine(FormatResult(result));
            }
            catch (System.Exception ex)
            {
                PrintError(ex);
            }
        }

        private Type FindType(string fullName)
        {
            foreach (Assembly a in plugins)
            {
                Type t = a.GetType(fullName, false);
                if (t != null) return t;
            }
            return null;
        }

        private static bool TryConvert(ParameterInfo[] parameters, string[] args, out object[] values)
        {
            values = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
            {
                Type t = parameters[i].ParameterType;
                string a = args[i];
                try
                {
                    if (t == typeof(string)) values[i] = a;
                    else if (t == typeof(bool)) values[i] = bool.Parse(a);
                    else if (t.IsEnum) values[i] = Enum.Parse(t, a, true);
                    else values[i] = Convert.ChangeType(a, t, CultureInfo.InvariantCulture);
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            return true;
        }

        private static string FormatResult(object result)
        {
            if (result == null) return "(null)";
            if (result is double) return ((double)result).ToString("R", CultureInfo.InvariantCulture);
            if (result is IFormattable) return ((IFormattable)result).ToString(null, CultureInfo.InvariantCulture);
            return result.ToString();
        }

        /// <summary>Splits on spaces; "double quotes" keep spaces inside one argument.</summary>
        private static List<string> SplitArguments(string text)
        {
            List<string> words = new List<string>();
            StringBuilder current = new StringBuilder();
            bool quoted = false, any = false;
            foreach (char c in text)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    any = true;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (any) words.Add(current.ToString());
                    current.Clear();
                    any = false;
                }
                else
                {
                    current.Append(c);
                    any = true;
                }
            }
            if (any) words.Add(current.ToString());
            return words;
        }

        /// <summary>Calls Terminate() of every loaded application.</summary>
        public void Terminate()
        {
            foreach (IExtensionApplication app in applications)
            {
                try
                {
                    app.Terminate();
                }
                catch (System.Exception ex)
                {
                    PrintError(ex);
                }
            }
            applications.Clear();
            output.Flush();
        }

        /// <summary>Prints "Error: type: message" of the innermost exception.</summary>
        private void PrintError(System.Exception ex)
        {
            System.Exception inner = ex;
            while (inner.InnerException != null) inner = inner.InnerException;
            output.WriteLine("Error: " + inner.GetType().FullName + ": " + inner.Message);
            output.Flush();
        }

        [STAThread]
        public static int Main(string[] args)
        {
            Host host = new Host();
            List<string> pluginPaths = new List<string>();
            foreach (string arg in args)
            {
                string ext = Path.GetExtension(arg).ToLowerInvariant();
                if (ext == ".dll" || ext == ".exe")
                {
                    pluginPaths.Add(arg);
                    continue;
                }
                try
                {
                    host.OpenDrawing(arg);
                }
                catch (System.Exception ex)
                {
                    host.PrintError(ex);
                }
            }
            host.Load(pluginPaths.ToArray());
            host.Run(Console.In);
            return 0;
        }
    }
}
