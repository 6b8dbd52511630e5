using UnityEngine;
using UnityEngine.UI;

namespace Assets.GameButton
{
    /// <summary>
    /// Message dialog, made once from its prefab and closed by its OK button.
    /// </summary>
    public class MsesageBox : MonoBehaviour
    {
        public Text Txt_Msg;

        private static MsesageBox _box = null;

        public static void Show(string message)
        {
            if (_box == null)
            {
                GameObject copy = Instantiate(Resources.Load<GameObject>(Config.PrefbCommPath + "MsesageBox"));
                _box = copy.GetComponent<MsesageBox>();
            }
            _box.Txt_Msg.text = message;
            _box.gameObject.SetActive(true);
        }

        public void OnClickOk()
        {
            gameObject.SetActive(false);
        }
    }
}
