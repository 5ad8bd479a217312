using System;
using System.Reflection;

namespace SuperMap.Desktop
{
    /// <summary>
    /// A desktop plugin: the class that its configuration names, made from its plugin information.
    /// The plugin manager calls Initialize when it loads the plugin and ExitInstance when it unloads it.
    /// </summary>
    public abstract class Plugin
    {
        private readonly PluginInfo m_pluginInfo;

        protected Plugin(PluginInfo pluginInfo)
        {
            m_pluginInfo = pluginInfo;
        }

        public PluginInfo PluginInfo
        {
            get { return m_pluginInfo; }
        }

        /// <summary>Prepares the plugin; false refuses the load.</summary>
        public virtual bool Initialize()
        {
            return true;
        }

        /// <summary>Releases the plugin; false refuses the unload.</summary>
        public virtual bool ExitInstance()
        {
            return true;
        }

        /// <summary>The plugin's own default configuration (its .config text).</summary>
        public virtual string GetDefaultConfigString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Makes the plugin named by the information: the class ClassName of the assembly AssemblyName
        /// (a loaded assembly of that name, else the file, relative to the desktop's folder), built
        /// with the information.
        /// </summary>
        public static Plugin CreatePlugin(PluginInfo pluginInfo)
        {
            Assembly assembly = null;
            string assemblyName = pluginInfo.AssemblyName;
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!loaded.IsDynamic && (string.Equals(loaded.GetName().Name, assemblyName, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(loaded.GetName().Name + ".dll", assemblyName, StringComparison.OrdinalIgnoreCase)))
                {
                    assembly = loaded;
                    break;
                }
            }
            if (assembly == null)
            {
                assembly = Assembly.LoadFrom(CommonToolkit.PathWrap.GetFullPathName(assemblyName));
            }
            Type type = assembly.GetType(pluginInfo.ClassName, true);
            return (Plugin)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { pluginInfo }, null);
        }
    }
}
