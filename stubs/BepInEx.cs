// Stand-in for the mod loader: plug-in attributes, a console Logger, and Config as the file <GUID>.cfg.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public string GUID;
        public string Name;

        /// <summary>
        /// The Version argument is dropped here; the real attribute keeps it.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
        }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags
        {
            HardDependency
        }

        public BepInDependency(string GUID, DependencyFlags Flags)
        {
        }
    }

    public class LogSource
    {
        public string Name;

        public void LogMessage(object data)
        {
            Console.WriteLine("[Message:" + Name + "] " + data);
        }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected LogSource Logger = new LogSource();
        protected Configuration.ConfigFile Config = new Configuration.ConfigFile();

        protected BaseUnityPlugin()
        {
            BepInPlugin info = GetType().GetCustomAttribute<BepInPlugin>();
            Logger.Name = info.Name;
            Config.Path = info.GUID + ".cfg";
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        public string Path;

        // Reads the key's value from the file; where the key is missing, appends it with its default.
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            foreach (string line in File.Exists(Path) ? File.ReadAllLines(Path) : new string[0])
            {
                string[] parts = line.Split('=');
                // A key is matched in any section because the section name is never read. Real
                // BepInEx looks a setting up by section and key together.
                if (parts.Length == 2 && parts[0].Trim() == key)
                {
                    return new ConfigEntry<T> { Value = (T)Convert.ChangeType(parts[1].Trim(), typeof(T), CultureInfo.InvariantCulture) };
                }
            }
            string comment = "## " + description.TrimEnd('\n').Replace("\n", "\n## ");
            File.AppendAllText(Path, "\n[" + section + "]\n" + comment + "\n" + key + " = " + Convert.ToString(defaultValue, CultureInfo.InvariantCulture) + "\n");
            return new ConfigEntry<T> { Value = defaultValue };
        }
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }
}
