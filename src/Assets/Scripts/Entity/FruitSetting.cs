/*
 * Holds the saved player profile of the fruit game: name, per-mode play counts, unlock flags,
 * selected indexes, sound settings, currency and item counts, owned knife and background lists,
 * and a best score and play count per scene. The constructor sets the values a new profile starts
 * with. Json.NET runs this constructor before reading, so any member missing from the saved text
 * keeps its default. PropsInfo describes one shop item, and TempData carries two flags that ReSet
 * clears.
 */
using System.Collections.Generic;
using Assets.Scripts.Helpers;
using UnityEngine;
using System.Xml.Serialization;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace Assets.Scripts.Entity
{
    /// <summary>
    /// 水果刀游戏保存的（配置文件）
    /// </summary>
    public class FruitSetting 
    {
        public string PlayerName;
        public int PlayClassicTimes;
        public int PlayTimeRushTimes;
        public int PlayZenTimes;
        public int PlayDartsTimes;
        public int PlayActionTimes;

        public bool UnLockDarts;
        public bool UnLockTimeRush;
        public bool UnLockZen;
        public bool UnlockAction;
        /// <summary>
        /// Both current indexes start at 0, which is a value in KnifeList and BGList as the
        /// constructor fills them.
        /// </summary>
        public int DaoFengCurrentIndex;
        public int BackGroundCurrentIndex;

        public bool MusicOpen;
        public bool SoundOpen;
        

        public bool IsKG;
        public bool IsRateUs;

        public int AllCoins;
        public int AllTickets;
        public int AllGoldApp;

        public int AllSuperFruits;
        public int AllSuperDarts;
        public int AllDefBombs;
        public int AllSuperTimes;


        // Replace: the constructor already fills both lists, and a load must not add to them.
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<int> KnifeList;
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<int> BGList;

        public int SaveMeTimes;
        /// <summary>
        /// This has no Replace setting, so Json.NET fills the constructor's dictionary entry by
        /// entry. A scene missing from the saved data keeps its zeroed record.
        /// </summary>
        public Dictionary<SenceName, BeSaveSenceData> SenceDataDic;

        public FruitSetting()
        {
            PlayClassicTimes = PlayTimeRushTimes = PlayZenTimes= PlayActionTimes = PlayDartsTimes = 0;
            PlayerName = "Player"; //名字
            KnifeList = new List<int>() { 0, 1, 2 };//刀列表
            BGList = new List<int>() { 0 };  //背景列表
            AllTickets = 10;  //门票
            AllCoins = 1000; //金币
            AllSuperFruits = AllSuperDarts = AllDefBombs =AllSuperTimes= 0;
            AllGoldApp = 3;  //排行卷
            // A new profile has IsKG, sound and music set to true, and the rating flag and every
            // unlock flag set to false.
            IsKG = SoundOpen = MusicOpen = true;
            IsRateUs = UnLockDarts = UnlockAction= false;   
            UnLockTimeRush = UnLockZen = false;   
            DaoFengCurrentIndex = 0;  //刀型
            BackGroundCurrentIndex = 0;  //背景

            // Add throws on a repeated key, so each of the four scenes is added exactly once, each
            // with a zero best score and zero plays.
            SenceDataDic = new Dictionary<SenceName, BeSaveSenceData>();
            SenceDataDic.Add(SenceName.ClassicScreen, new BeSaveSenceData());
            SenceDataDic.Add(SenceName.TimeRushScreen, new BeSaveSenceData());
            SenceDataDic.Add(SenceName.DartsScreen, new BeSaveSenceData());
            SenceDataDic.Add(SenceName.ZenScreen, new BeSaveSenceData());
        }
    }

    /// <summary>
    /// One scene's record of best score and play count, both 0 when created.
    /// </summary>
    public class BeSaveSenceData
    {
        /// <summary>
        /// 最高积分
        /// </summary>
        public int BestScore;

        /// <summary>
        /// 玩的次数
        /// </summary>
        public int PlayGameTimes;

        public BeSaveSenceData()
        {
            BestScore = 0;
            PlayGameTimes = 0;
        }
    }

    /// <summary>
    /// 写在XML文件中的  没在软件之一直保存的  只作用商店购买记录
    /// </summary>
    public class PropsInfo
    {

        /// <summary>
        /// 购买类型 钻石 还是现金
        /// </summary>
        public PropBuyType P_BuyType;
        /// <summary>
        /// 持有个数
        /// </summary>
        public int P_Count;
        /// <summary>
        /// 商品编码
        /// </summary>
        public int P_ID;
        /// <summary>
        /// 商品描述
        /// </summary>
        public string P_Title;
        /// <summary>
        /// 商品种类
        /// </summary>
        public PropsType P_Type;
        /// <summary>
        /// 游戏中描述
        /// </summary>
        public string P_Dis;
        /// <summary>
        /// 商品价格
        /// </summary>
        public string P_Sprice;
    }


    /// <summary>
    /// 临时数据 用于SuperFruit中传值
    /// </summary>
    public class TempData
    {
        public bool IsIce;
        public bool IsFirce;

        /// <summary>
        /// The constructor calls ReSet, so a new instance and one reused after ReSet both start
        /// with the two flags false.
        /// </summary>
        public TempData()
        {
            ReSet();
        }

        public void ReSet()
        {
            IsIce= IsFirce= false;
        }
    }




}
