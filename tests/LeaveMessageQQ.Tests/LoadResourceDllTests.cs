using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using Framework.Utility;
using Xunit;

namespace LeaveMessageQQ.Tests
{
    /// <summary>
    /// 嵌入的Dll：运行旁边没有Framework.dll的示例程序
    /// </summary>
    public class LoadResourceDllTests
    {
        [Fact]
        public void FrameworkIsHandedOutFromTheResources()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory.Replace(Path.Combine("tests", "LeaveMessageQQ.Tests"), "example");
            Assert.False(File.Exists(Path.Combine(dir, "Framework.dll")));

            ProcessStartInfo start = new ProcessStartInfo("mono", "Example.exe 20001 \"skey=@a\" \"小红的空间 [x]\" 1");
            start.WorkingDirectory = dir;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.StandardOutputEncoding = Encoding.UTF8;
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Contains("设置文件MD5: " + SecurityHelper.GetMD5(Path.Combine(dir, "Setting", "20001", "setting.bin")), output);
            }
        }

        [Fact]
        public void EmbeddedDllIsHandedOutEveryTimeAndOtherNamesGetNull()
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            Assembly framework = typeof(Tools).Assembly;
            ((Dictionary<string, Assembly>)typeof(LoadResourceDll).GetField("Dlls", flags).GetValue(null))[framework.FullName] = framework;
            MethodInfo resolve = typeof(LoadResourceDll).GetMethod("AssemblyResolve", flags);
            object[] request = { null, new ResolveEventArgs(framework.FullName) };
            Assert.Same(framework, resolve.Invoke(null, request));
            Assert.Same(framework, resolve.Invoke(null, request));
            Assert.Null(resolve.Invoke(null, new object[] { null, new ResolveEventArgs("Framework.resources, Culture=zh-CN") }));
        }
    }
}
