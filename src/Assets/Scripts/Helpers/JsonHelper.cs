using Newtonsoft.Json;
using System;
using UnityEngine;

namespace Assets.Scripts.Helpers
{
    public class JsonHelper
    {
        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="serialize"></param>
        /// <returns></returns>
        public static string Serialize(object serialize)
        {
            return JsonConvert.SerializeObject(serialize);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        ///<typeparam name="T"></typeparam>
        ///<param name="deserStr"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string deserStr)
        {
            // Uses Newtonsoft's default settings; null for the JSON text null.
            return JsonConvert.DeserializeObject<T>(deserStr);
        }


        /// <summary>
        /// 从"x1&x2"--》Vector2
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static Vector2 StringToVector2(string format)
        {
            // Format is "x&y", for example "1.5&2" gives (1.5, 2); fewer than two parts throw
            // IndexOutOfRangeException.
            string[] strArray = format.Split('&');
            // Convert.ToSingle uses the current culture, so the decimal separator must match the
            // one Vector2ToString wrote on the same device.
            return new Vector2(Convert.ToSingle(strArray[0]), Convert.ToSingle(strArray[1]));
        }

        /// <summary>
        /// 从Vector2--》"x1&x2"
        /// </summary>
        /// <param name="vt2"></param>
        /// <returns></returns>
        public static string Vector2ToString(Vector2 vt2)
        {
            // Also culture-formatted, so the string is read back correctly only under the same
            // culture.
            return string.Format("{0}&{1}", vt2.x, vt2.y);
        }

        /// <summary>
        /// 从"x1&x2&x3"--》Vector3
        /// </summary>
        /// <param name="format"></param>
        /// <returns></returns>
        public static Vector3 StringToVector3(string format)
        {
            // Needs at least three '&'-separated parts; extra parts are ignored.
            string[] strArray = format.Split('&');
            return new Vector3(Convert.ToSingle(strArray[0]), Convert.ToSingle(strArray[1]), Convert.ToSingle(strArray[2]));
        }

        /// <summary>
        /// 从Vector3--》"x1&x2&x3"
        /// </summary>
        /// <param name="vt3"></param>
        /// <returns></returns>
        public static string Vector3ToString(Vector3 vt3)
        {
            return string.Format("{0}&{1}&{2}", vt3.x, vt3.y, vt3.z);
        }

    }
}
