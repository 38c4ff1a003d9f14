using System;
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace Lusy
{
    /// <summary>
    /// Settings in a plain INI file. A missing file or key gives the default; every WriteValue
    /// is written to the file at once.
    /// </summary>
    public class IniFile
    {
        private readonly string path;
        private readonly FileIniDataParser parser = new FileIniDataParser();

        public IniFile(string iniPath)
        {
            path = iniPath;
        }

        private IniData Read()
        {
            return File.Exists(path) ? parser.ReadFile(path, Encoding.UTF8) : new IniData();
        }

        public string GetString(string section, string key, string defaultValue)
        {
            KeyDataCollection keys = Read()[section];
            if (keys == null || !keys.ContainsKey(key))
            {
                return defaultValue;
            }
            return keys[key];
        }

        public int GetInt32(string section, string key, int defaultValue)
        {
            int value;
            return int.TryParse(GetString(section, key, ""), out value) ? value : defaultValue;
        }

        /// <summary>
        /// Numbers are written in the current culture, a double under German settings with a comma.
        /// </summary>
        public void WriteValue(string section, string key, object value)
        {
            IniData data = Read();
            data[section][key] = Convert.ToString(value);
            parser.WriteFile(path, data, Encoding.UTF8);
        }
    }
}
