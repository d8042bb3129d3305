using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace MellaVan.Data.MetabaseBuild
{
    /// <summary>
    /// MetabaseBuild.exe &lt;MellaVan.Data.dll&gt; &lt;source Metabase.xml&gt; &lt;target Metabase.zip&gt; [dependency dlls separated by ';']
    /// Loads the XML with Metabase.LoadFromXml and writes the snapshot with Metabase.SaveToStorage
    /// (CSV tables, Manifest.xml with their hashes, an empty TreeOvrCache.bin).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: MetabaseBuild <MellaVan.Data.dll> <Metabase.xml> <Metabase.zip> [dep.dll;dep.dll]");
                return 2;
            }
            string dataDll = Path.GetFullPath(args[0]);
            string source = Path.GetFullPath(args[1]);
            string target = Path.GetFullPath(args[2]);

            // Dependencies (CYDENOR.Common, Ionic.Zip) are resolved from the given files or from the
            // folder of MellaVan.Data.dll.
            var deps = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (args.Length > 3)
                foreach (var dep in args[3].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    deps[Path.GetFileNameWithoutExtension(dep)] = Path.GetFullPath(dep.Trim());
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string name = new AssemblyName(e.Name).Name;
                string path;
                if (!deps.TryGetValue(name, out path))
                    path = Path.Combine(Path.GetDirectoryName(dataDll), name + ".dll");
                return File.Exists(path) ? Assembly.LoadFrom(path) : null;
            };

            try
            {
                Assembly asm = Assembly.LoadFrom(dataDll);
                Type metabaseType = asm.GetType("MellaVan.Data.Metabase", true);
                Type ovrType = asm.GetType("MellaVan.Data.Dto.TreeOvrCache", true);
                Type formatType = asm.GetType("MellaVan.Data.eFileMetaStorageFormat", true);

                object meta = metabaseType.GetMethod("LoadFromXml", BindingFlags.Public | BindingFlags.Static)
                    .Invoke(null, new object[] { source });

                Directory.CreateDirectory(Path.GetDirectoryName(target));
                var ovrCache = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(ovrType));
                MethodInfo save = metabaseType.GetMethod("SaveToStorage");
                object[] saveArgs = save.GetParameters().Select(p => p.HasDefaultValue ? p.DefaultValue : null).ToArray();
                saveArgs[0] = target;
                saveArgs[1] = ovrCache;
                saveArgs[2] = Enum.Parse(formatType, "CSV");
                save.Invoke(meta, saveArgs);
                Console.WriteLine("Metabase {0} -> {1}", source, target);
                return 0;
            }
            catch (TargetInvocationException ex)
            {
                Console.Error.WriteLine("error: Metabase build failed: {0}", ex.InnerException);
                return 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("error: Metabase build failed: {0}", ex);
                return 1;
            }
        }
    }
}
