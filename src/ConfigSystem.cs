/*
 * The constructor reads Config.txt into memory, and every read is answered from that memory. Every
 * set rewrites the whole file. Keys are the names of the ConfigType members, so renaming a member
 * leaves its stored value unreachable.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The player's settings, kept as Key=Value lines in Config.txt under persistentDataPath, so they
/// last between runs.
/// </summary>
public class ConfigSystem
{
    public enum ConfigType
    {
        CommandHelper_Flag,
        Account_Version,
        Account_DeviceID,
    }

    private string m_strPath = Path.Combine(Application.persistentDataPath, "Config.txt");
    private Dictionary<string, string> m_kValues = new Dictionary<string, string>();

    public ConfigSystem()
    {
        if (File.Exists(m_strPath))
        {
            foreach (string strLine in File.ReadAllLines(m_strPath))
            {
                // Each line is split at its first '=', so a value may contain '='. A line with no
                // '=' gives -1, and Substring(0, -1) then throws ArgumentOutOfRangeException.
                int nAt = strLine.IndexOf('=');
                m_kValues[strLine.Substring(0, nAt)] = strLine.Substring(nAt + 1);
            }
        }
    }

    public string GetString(ConfigType eType)
    {
        string strValue;
        // A key that was never stored reads as "".
        return m_kValues.TryGetValue(eType.ToString(), out strValue) ? strValue : "";
    }

    public void SetString(ConfigType eType, string strValue)
    {
        m_kValues[eType.ToString()] = strValue;

        // Every stored key is written, including keys read from the file that no ConfigType member
        // names.
        List<string> kLines = new List<string>();
        foreach (KeyValuePair<string, string> kPair in m_kValues)
        {
            kLines.Add(kPair.Key + "=" + kPair.Value);
        }
        // The folder is created first so that the write does not fail when the folder does not
        // exist yet.
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllLines(m_strPath, kLines);
    }

    public bool GetBool(ConfigType eType)
    {
        // bool.ToString writes "True" or "False". Any other stored text, including "", reads as
        // false.
        return GetString(eType) == "True";
    }

    public void SetBool(ConfigType eType, bool bValue)
    {
        SetString(eType, bValue.ToString());
    }
}
