using System.IO;
using Assets.Scripts.Entity;
using UnityEngine;

namespace Assets.Scripts.Helpers
{
    /// <summary>
    /// The game's start: lives across scenes, loads the player's settings into Config.Settings
    /// and saves them back, encrypted, to the file named Config.SettingKey.
    /// </summary>
    public class GameHelper : MonoBehaviour
    {
        public static GameHelper Current;

        private XmlHelper<FruitSetting> xmlHelper = new XmlHelper<FruitSetting>();

        void Awake()
        {
            Current = this;
            DontDestroyOnLoad(gameObject);
            // With no saved file, a new player starts with FruitSetting's defaults.
            if (xmlHelper.FileExists(SettingFile))
            {
                Config.Settings = JsonHelper.Deserialize<FruitSetting>(xmlHelper.LoadXML(SettingFile));
            }
            else
            {
                Config.Settings = new FruitSetting();
            }
        }

        public void SaveSettings()
        {
            xmlHelper.CreateXML(SettingFile, JsonHelper.Serialize(Config.Settings));
        }

        void OnApplicationQuit()
        {
            SaveSettings();
        }

        private string SettingFile
        {
            get { return Path.Combine(Application.persistentDataPath, Config.SettingKey); }
        }
    }
}
