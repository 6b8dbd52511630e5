/*
 * A person record that Newtonsoft JSON writes and reads through its public fields and one private
 * string.
 */
using Newtonsoft.Json;
using Assets.Scripts.Helpers;
using UnityEngine;

namespace Assets.Scripts
{
    [JsonObject(MemberSerialization.OptOut)]
    public class Person
    {

        public int ps_ID;
        public string ps_Name;

        public bool ps_IsMan;

        /// <summary>
        /// The Vector2 is excluded from JSON. Its value lives in the private string hompPos, and
        /// JsonHelper converts it on every get and set, so only the string is stored.
        /// </summary>
        [JsonIgnore]
        public Vector2 Ps_HomePos
        {
            get { return JsonHelper.StringToVector2(hompPos); }
            set { hompPos = JsonHelper.Vector2ToString(value); }
        }
        [JsonProperty]
        private string hompPos;

        public Person(int p_ID, string p_Name, bool p_IsMan, Vector2 p_HomePos)
        {
            ps_ID = p_ID;
            ps_Name = p_Name;
            ps_IsMan = p_IsMan;
            Ps_HomePos = p_HomePos;
        }
    


    }
}
