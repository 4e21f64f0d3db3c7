/*
 * Loads the assembly named by the first argument, or DeleteClass.dll beside the executable, and
 * calls Uninstall on a new instance of each Installer type marked RunInstaller(true), with an
 * empty state table instead of state saved at install.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace Uninstall
{
    /// <summary>
    /// インストーラーの代わりに、アンインストール時の処理だけを行う例です。
    /// DeleteClass.dll の RunInstaller(true) の Installer をすべて作成し、Uninstall を呼びます。
    /// 使い方: mono Uninstall.exe [DeleteClass.dll のパス（省略時は exe の横）]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeleteClass.dll");
            foreach (Type type in Assembly.LoadFrom(path).GetTypes())
            {
                RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                // The Installer check keeps the cast below from failing on marked types of other
                // kinds.
                if (typeof(Installer).IsAssignableFrom(type) && run != null && run.RunInstaller)
                {
                    ((Installer)Activator.CreateInstance(type)).Uninstall(new Hashtable());
                }
            }
        }
    }
}
