/*
 * Loads every manifest resource whose name ends in ".dll" from the calling assembly into memory
 * and serves those assemblies through an AppDomain AssemblyResolve handler when the runtime cannot
 * find them elsewhere. Dlls maps each loaded assembly's full name to the assembly, and Assemblies
 * records the calling assemblies that have already registered. RegistDLLS has to run before any
 * code that needs an embedded assembly triggers its resolution.
 */
using System.Diagnostics;
using System.Reflection;
using System;
using System.IO;
using System.Collections.Generic;

namespace LeaveMessageQQ
{


    /// <summary>
    /// 加载嵌入资源中的程序集的辅助类
    /// </summary>
    static class LoadResourceDll
    {
        /// <summary>
        /// 存放dll
        /// </summary>
        private static Dictionary<string, Assembly> Dlls = new Dictionary<string, Assembly>();
        private static Dictionary<string, object> Assemblies = new Dictionary<string, object>();

        private static Assembly AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly assembly;
            // Passing the requested name through AssemblyName gives the same full-name form that
            // is used for the Dlls keys.
            string key = new AssemblyName(args.Name).FullName;
            if (Dlls.TryGetValue(key, out assembly) && assembly != null)
            {
                // Each request for an embedded assembly is answered, a repeated one too.
                return assembly;
            }
            // Names that are not embedded are left to the runtime and the other handlers.
            return null;
        }

        /// <summary>
        /// 注册Dll解析事件
        /// </summary>
        public static void RegistDLLS()
        {
            // Frame 0 is RegistDLLS itself and frame 1 is its caller, so resources are read from
            // the assembly that made the call, not from this helper's own assembly.
            Assembly mainAssembly = new StackTrace(0).GetFrame(1).GetMethod().Module.Assembly;
            // A repeated call from the same assembly returns here, so that assembly's resources
            // are not loaded again and the handler is not attached a second time.
            if (Assemblies.ContainsKey(mainAssembly.FullName))
                return;
            Assemblies.Add(mainAssembly.FullName, null);
            // Each distinct calling assembly attaches one more subscription to the same handler,
            // and all of them share one Dlls map.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolve);
            string[] manifestResources = mainAssembly.GetManifestResourceNames();
            foreach (string resource in manifestResources)
            {
                if (resource.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                {
                    try
                    {
                        byte[] dllBytes;
                        using (Stream stream = mainAssembly.GetManifestResourceStream(resource))
                        {
                            dllBytes = new byte[stream.Length];
                            stream.Read(dllBytes, 0, (int)stream.Length);
                        }
                        // The assembly is loaded from the bytes in memory; a resource that is not
                        // a valid assembly throws here and is skipped by the catch.
                        Assembly assembly = System.Reflection.Assembly.Load(dllBytes);
                        // When two resources hold the same full name, the first one loaded is
                        // kept.
                        if (Dlls.ContainsKey(assembly.FullName))
                            continue;
                        Dlls[assembly.FullName] = assembly;
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
        }
    }


}
