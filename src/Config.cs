/*
 * Holds the game's fixed tables as static fields of one class: resource path strings, the fruit
 * catalogue with per-fruit colors and numbers, per-mode fruit lists, unlock text, screen
 * groupings, shop items and per-screen limits. No method is declared here, and every value is
 * built once when the type initializes, in the textual order of the declarations. That order is
 * why the shared FruitInfo fields sit above the collections that reference them. There are two
 * kinds of fruit collection. allFruitDic and actionFruitDic hold the very same FruitInfo objects
 * as the named static fields, while the classic, time rush, zen and dark lists build their own
 * separate FruitInfo objects. Non-const statics can be reassigned or mutated by any code, and
 * every reader then sees the change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Entity;


/// <summary>
/// Every member is static, so the class is used without an instance. If any initializer below
/// throws, for example on a duplicate dictionary key, the first access raises
/// TypeInitializationException and the class stays unusable for the rest of the run.
/// </summary>
public class Config
{
	/// <summary>
	/// A path ending in a slash, such as AudiosPath, gives a full path only once a name is
	/// appended, so AudiosPath + "X" yields "Audios/X". Paths with no trailing slash, like
	/// BGMusicPath and MusicHurryPath, already name one asset.
	/// </summary>
	public const string BGMusicPath = "Audios/Background";
	public const string AudiosPath = "Audios/";
	public const string MusicHurryPath = "Audios/hurryup";
		
	/// <summary>
	/// Same split as the audio paths. PrefbEffectsPath, PrefbPath and WuZiPath end in a slash and
	/// take a name after them, while DaoFengPath points at a single prefab.
	/// </summary>
	public const string PrefbEffectsPath = "Prefabs/Effects/";
	public const string PrefbPath = "Prefabs/";
    public const string WuZiPath = "Prefabs/FoulWater/";
    public const string DaoFengPath = "Prefabs/Lizi/DaoFeng";

	/// <summary>
	/// Both end in a slash, so a name appended to them must not start with one, or the result holds
	/// a doubled separator.
	/// </summary>
	public const string PrefbCommPath = "Prefabs/Comm/";
	public const string PrefbHuanFruit = "Prefabs/HuanFruit/";


	/// <summary>
	/// As a const, this value is copied into each use at compile time. Unlike the static fields
	/// further down, it cannot be reassigned while the game runs.
	/// </summary>
	public const float STEP_MILE = 1f;

	/// <summary>
	/// The general count is 8, and the three desk variants step through 4, 5 and 6. Like every
	/// const here, they are fixed at compile time.
	/// </summary>
	public const int Fire_Way_Count = 8;
	public const int Fire_Way_Count_desk_1 = 4;
	public const int Fire_Way_Count_desk_2 = 5;
	public const int Fire_Way_Count_desk_3 = 6;

	/// <summary>
	/// These dimensions are plain static fields rather than consts, so code may overwrite them at
	/// startup or later and every reader sees the new value. The defaults describe an 800 by 480
	/// screen.
	/// </summary>
	public static int SCREEN_WIDTH = 800;
	public static int SCREEN_HEIGHT = 480;
	public static float D3D_WIDTH = 30;
	public static float D3D_HEIGHT = 25;
	/// <summary>
	/// The default is negative, -80, and being static rather than const it can be changed at
	/// runtime.
	/// </summary>
	public static float FruitStartY = -80;


    /// <summary>
    /// Starts as null, and nothing in this class assigns it. A reader must run after other code has
    /// set it, or check for null.
    /// </summary>
    public static FruitSetting Settings = null;

    /// <summary>
    /// Each named fruit is one shared FruitInfo. The first constructor argument is a distinct
    /// number from 1 to 34, and the second is the Name used as the allFruitDic key. WuZiColor
    /// channels are written as 0–255 values divided by 255.0f because UnityEngine.Color takes
    /// floats from 0 to 1. For APPLE, 75/255, 152/255 and 8/255 give about 0.294, 0.596 and 0.031,
    /// with alpha left at 1 by the three-argument constructor.
    /// </summary>
    public static FruitInfo APPLE = new FruitInfo(1, "App") { WuZiColor = new Color(75.0f / 255.0f, 152.0f / 255.0f, 8.0f / 255.0f), SelfWeight = 3, NormalGaiLv = 11f, Fire_GaiLv = 10f };
    public static FruitInfo APP_JIN = new FruitInfo(2, "AppJin") { WuZiColor = new Color(233.0f / 255.0f, 233.0f / 255.0f, 0.0f), SelfWeight = 0, NormalGaiLv = 0.5f, Fire_GaiLv = 0.5f };
    public static FruitInfo BANANA = new FruitInfo(3, "Banana") { WuZiColor = Color.black, SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    /// <summary>
    /// The green channel is written 53.0f / 255 with an int divisor. The float numerator still
    /// makes it floating-point division, about 0.208, whereas 53 / 255 with two ints would yield 0.
    /// BDCHELIZI and CHELIZI share this exact color.
    /// </summary>
    public static FruitInfo BDCHELIZI = new FruitInfo(4, "BinDCheLiZi") { WuZiColor = new Color(194.0f / 255.0f, 53.0f / 255, 0), SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    public static FruitInfo BOLUO = new FruitInfo(5, "BoLuo") { WuZiColor = new Color(225.0f / 255.0f, 187.0f / 255.0f, 1.0f / 255.0f), SelfWeight = 4, NormalGaiLv = 10f, Fire_GaiLv = 10f };
	public static FruitInfo CHELIZI = new FruitInfo(6, "CheLiZi") { WuZiColor = new Color(194.0f / 255.0f, 53.0f / 255, 0), SelfWeight = 2, NormalGaiLv = 5f, Fire_GaiLv = 5f };
    public static FruitInfo DaoJuGouMai = new FruitInfo(7, "DaoJu") { WuZiColor = Color.black, SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    public static FruitInfo FEIBIAO = new FruitInfo(8, "FeiBiao") { WuZiColor = Color.black, SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    public static FruitInfo FEIBIAO_XZ = new FruitInfo(9, "FeiBiaoXZ") { WuZiColor = Color.black, SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    public static FruitInfo HONGJIAO = new FruitInfo(10, "HongJiao") { WuZiColor = new Color(1.0f, 82.0f / 255.0f, 67.0f / 255.0f), SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo HUANGJIAO = new FruitInfo(11, "HuangJiao") { WuZiColor = new Color(251f / 255.0f, 226.0f / 255.0f, 6.0f / 255.0f), SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo HUOLONGGUO = new FruitInfo(12, "HuoLongG") { WuZiColor = Color.white, SelfWeight = 4, NormalGaiLv = 8f, Fire_GaiLv = 10f };
    public static FruitInfo HY_XIHONGSHI = new FruitInfo(13, "HYXiHongShi") { WuZiColor = Color.white, SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    public static FruitInfo JIASHI = new FruitInfo(14, "JiaShi") { WuZiColor = Color.black, SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    /// <summary>
    /// JIN_BI, SJZHADAN and YangCong have a positive NormalGaiLv but a Fire_GaiLv of 0. HUOLONGGUO
    /// and XIGUA go the other way, with the larger Fire_GaiLv. The two values are independent per
    /// fruit and are set separately for each entry.
    /// </summary>
    public static FruitInfo JIN_BI = new FruitInfo(15, "JinBi") { WuZiColor = Color.black, SelfWeight = 0, NormalGaiLv = 5f, Fire_GaiLv = 0f };
    public static FruitInfo TIMERRUSH = new FruitInfo(16, "JiShi") { WuZiColor = Color.black, SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    public static FruitInfo JUZI = new FruitInfo(17, "JuZi") { WuZiColor = new Color(233.0f / 255.0f, 135.0f / 255.0f, 16.0f / 255.0f), SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo LI = new FruitInfo(18, "Li") { WuZiColor = Color.white, SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo MANGGUO = new FruitInfo(19, "MangGuo") { WuZiColor = new Color(240.0f / 255.0f, 210.0f / 255.0f, 41.0f / 255.0f), SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo MIHOUTAO = new FruitInfo(20, "MiHouTao") { WuZiColor = new Color(109.0f / 255.0f, 139.0f / 255.0f, 14.0f / 255.0f), SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo MUGUA = new FruitInfo(21, "MuGua") { WuZiColor = new Color(244.0f / 255.0f, 161.0f / 255.0f, 25.0f / 255.0f), SelfWeight = 4, NormalGaiLv = 8f, Fire_GaiLv = 8f };
    public static FruitInfo QIEZI = new FruitInfo(22, "QieZi") { WuZiColor = Color.black, SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo QINGJIAO = new FruitInfo(23, "QingJiao") { WuZiColor = new Color(36.0f / 255.0f, 110.0f / 255.0f, 14.0f / 255.0f), SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo SHANZHU = new FruitInfo(24, "ShanZu") { WuZiColor = Color.white, SelfWeight = 2, NormalGaiLv = 11f, Fire_GaiLv = 11f };
    public static FruitInfo SJZHADAN = new FruitInfo(25, "ShiJianZD") { WuZiColor = Color.black, SelfWeight = 0, NormalGaiLv = 4f, Fire_GaiLv = 0f };
    public static FruitInfo SHUIMITAO = new FruitInfo(26, "ShuiMiTao") { WuZiColor = new Color(125.0f / 255.0f, 34.0f / 255.0f, 32.0f / 255.0f), SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo TSHUOLONGGUO = new FruitInfo(27, "TSHuoLongG") { WuZiColor = Color.white, SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    public static FruitInfo XIGUA = new FruitInfo(28, "XiGua") { WuZiColor = new Color(143.0f / 255.0f, 23.0f / 255.0f, 30.0f / 255.0f), SelfWeight = 5, NormalGaiLv = 9f, Fire_GaiLv = 10f };
    public static FruitInfo XIHONGSHI = new FruitInfo(29, "XiHongShi") { WuZiColor = new Color(196.0f / 255.0f, 84.0f / 255.0f, 45.0f / 255.0f), SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo YangCong = new FruitInfo(30, "YangCong") { WuZiColor = new Color(152.0f / 255.0f, 102.0f / 255.0f, 132.0f / 255.0f), SelfWeight = 2, NormalGaiLv = 5f, Fire_GaiLv = 0f };
    public static FruitInfo YANGTAO = new FruitInfo(31, "YangTao") { WuZiColor = new Color(111.0f / 255.0f, 154.0f / 255.0f, 17.0f / 255.0f), SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo YEZI = new FruitInfo(32, "YeZi") { WuZiColor = Color.white, SelfWeight = 4, NormalGaiLv = 10f, Fire_GaiLv = 10f };
    public static FruitInfo ZHADAN = new FruitInfo(33, "ZhaDan") { WuZiColor = Color.black, SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };
    public static FruitInfo CHONGZI = new FruitInfo(34, "ChongZi") { WuZiColor = new Color(0, 144.0f / 255.0f, 0), SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f };

    /// <summary>
    /// Maps each fruit's Name to the same object held by the named field above, so mutating a
    /// FruitInfo fetched here also changes that field and any actionFruitDic entry.
    /// Collection-initializer entries go through Dictionary.Add, so two fruits with an equal Name
    /// would throw during type initialization; all 34 names listed are distinct. Moving a fruit
    /// declaration below this line would make its entry read a still-null field and throw
    /// NullReferenceException.
    /// </summary>
    public static Dictionary<string, FruitInfo> allFruitDic = new Dictionary<string, FruitInfo>
    {
        {APPLE.Name,APPLE},
        {APP_JIN.Name,APP_JIN},
        {BANANA.Name,BANANA},
        {BDCHELIZI.Name,BDCHELIZI},
        {BOLUO.Name,BOLUO},
        {CHELIZI.Name,CHELIZI},
        {DaoJuGouMai.Name,DaoJuGouMai},
        {FEIBIAO.Name,FEIBIAO},
        {FEIBIAO_XZ.Name,FEIBIAO_XZ},
        {HONGJIAO.Name,HONGJIAO},
        {HUANGJIAO.Name,HUANGJIAO},
        {HUOLONGGUO.Name,HUOLONGGUO},
        {HY_XIHONGSHI.Name,HY_XIHONGSHI},
        {JIASHI.Name,JIASHI},
        {JIN_BI.Name,JIN_BI},
        {TIMERRUSH.Name,TIMERRUSH},
        {JUZI.Name,JUZI},
        {LI.Name,LI},
        {MANGGUO.Name,MANGGUO},
        {MIHOUTAO.Name,MIHOUTAO},
        {MUGUA.Name,MUGUA},
        {QIEZI.Name,QIEZI},
        {QINGJIAO.Name,QINGJIAO},
        {SHANZHU.Name,SHANZHU},
        {SJZHADAN.Name,SJZHADAN},
        {SHUIMITAO.Name,SHUIMITAO},
        {TSHUOLONGGUO.Name,TSHUOLONGGUO},
        {XIGUA.Name,XIGUA},
        {XIHONGSHI.Name,XIHONGSHI},
        {YangCong.Name,YangCong},
        {YANGTAO.Name,YANGTAO},
        {YEZI.Name,YEZI},
        {ZHADAN.Name,ZHADAN},
        {CHONGZI.Name,CHONGZI},
    };

	/// <summary>
	/// These are new FruitInfo objects that repeat the SelfWeight, NormalGaiLv and Fire_GaiLv of
	/// the matching named fields. Editing APPLE above therefore does not change this list, and the
	/// numbers must be edited in both places. WuZiColor is never set here, so it keeps FruitInfo's
	/// default. The list holds 26 fruits: every number from 1 to 34 except 7, 8, 9, 14, 16, 25, 27
	/// and 34.
	/// </summary>
	public static List<FruitInfo> classiFruitList = new List<FruitInfo> {
		new FruitInfo(1,"App"){SelfWeight = 3, NormalGaiLv = 11f, Fire_GaiLv = 10f },
		new FruitInfo(2,"AppJin"){SelfWeight = 0, NormalGaiLv = 0.5f, Fire_GaiLv = 0.5f },
		new FruitInfo(3,"Banana"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(4,"BinDCheLiZi"){SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f },
		new FruitInfo(5,"BoLuo"){SelfWeight = 4, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(6,"CheLiZi"){SelfWeight = 2, NormalGaiLv = 5f, Fire_GaiLv = 5f },
		new FruitInfo(10,"HongJiao"){SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(11,"HuangJiao"){SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(12,"HuoLongG"){SelfWeight = 4, NormalGaiLv = 8f, Fire_GaiLv = 10f },
		new FruitInfo(13,"HYXiHongShi"){SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f },
		new FruitInfo(15,"JinBi"){SelfWeight = 0, NormalGaiLv = 5f, Fire_GaiLv = 0f },
		new FruitInfo(17,"JuZi"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(18,"Li"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(19,"MangGuo"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(20,"MiHouTao"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(21,"MuGua"){SelfWeight = 4, NormalGaiLv = 8f, Fire_GaiLv = 8f },
		new FruitInfo(22,"QieZi"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(23,"QingJiao"){SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(24,"ShanZu"){SelfWeight = 2, NormalGaiLv = 11f, Fire_GaiLv = 11f },
		new FruitInfo(26,"ShuiMiTao"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(28,"XiGua"){SelfWeight = 5, NormalGaiLv = 9f, Fire_GaiLv = 10f },
		new FruitInfo(29,"XiHongShi"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(30,"YangCong"){SelfWeight = 2, NormalGaiLv = 5f, Fire_GaiLv = 0f },
		new FruitInfo(31,"YangTao"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(32,"YeZi"){SelfWeight = 4, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(33,"ZhaDan"){SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv= 0f },
	};
	/// <summary>
	/// Another set of 27 separate objects that set only NormalGaiLv and Fire_GaiLv, so SelfWeight
	/// and WuZiColor keep FruitInfo's defaults. Compared with the classic list, it adds JiaShi (14,
	/// placed first) and ShiJianZD (25) and leaves out ZhaDan (33).
	/// </summary>
	public static List<FruitInfo> timRushFruitList = new List<FruitInfo> {
		new FruitInfo(14,"JiaShi"){ NormalGaiLv = 0f,  Fire_GaiLv = 0f },
		new FruitInfo(1,"App"){ NormalGaiLv = 11f,  Fire_GaiLv = 10f },
		new FruitInfo(2,"AppJin"){ NormalGaiLv = 0.5f,  Fire_GaiLv = 0.5f },
		new FruitInfo(3,"Banana"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(4,"BinDCheLiZi"){ NormalGaiLv = 0f,  Fire_GaiLv = 0f },
		new FruitInfo(5,"BoLuo"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(6,"CheLiZi"){ NormalGaiLv = 5f,  Fire_GaiLv = 5f },
		new FruitInfo(10,"HongJiao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(11,"HuangJiao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(12,"HuoLongG"){ NormalGaiLv = 8f,  Fire_GaiLv = 10f },
		new FruitInfo(13,"HYXiHongShi"){ NormalGaiLv = 0f,  Fire_GaiLv = 0f },
		new FruitInfo(15,"JinBi"){ NormalGaiLv = 5f,  Fire_GaiLv = 0f },
		new FruitInfo(17,"JuZi"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(18,"Li"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(19,"MangGuo"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(20,"MiHouTao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(21,"MuGua"){ NormalGaiLv = 8f,  Fire_GaiLv = 8f },
		new FruitInfo(22,"QieZi"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(23,"QingJiao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(24,"ShanZu"){ NormalGaiLv = 11f,  Fire_GaiLv = 11f },
		new FruitInfo(25,"ShiJianZD"){ NormalGaiLv = 4f,  Fire_GaiLv = 0f },
		new FruitInfo(26,"ShuiMiTao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(28,"XiGua"){ NormalGaiLv = 9f,  Fire_GaiLv = 10f },
		new FruitInfo(29,"XiHongShi"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(30,"YangCong"){ NormalGaiLv = 5f,  Fire_GaiLv = 0f },
		new FruitInfo(31,"YangTao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(32,"YeZi"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
	};

	/// <summary>
	/// Holds 23 separate entries with only NormalGaiLv and Fire_GaiLv set. Besides the numbers the
	/// classic list omits, it also drops BinDCheLiZi (4), HYXiHongShi (13) and ZhaDan (33).
	/// </summary>
	public static List<FruitInfo> zenFruitList = new List<FruitInfo> {
		new FruitInfo(1,"App"){ NormalGaiLv = 11f,  Fire_GaiLv = 10f },
		new FruitInfo(2,"AppJin"){ NormalGaiLv = 0.5f,  Fire_GaiLv = 0.5f },
		new FruitInfo(3,"Banana"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(5,"BoLuo"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(6,"CheLiZi"){ NormalGaiLv = 5f,  Fire_GaiLv = 5f },
		new FruitInfo(10,"HongJiao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(11,"HuangJiao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(12,"HuoLongG"){ NormalGaiLv = 8f,  Fire_GaiLv = 10f },
		new FruitInfo(15,"JinBi"){ NormalGaiLv = 5f,  Fire_GaiLv = 0f },
		new FruitInfo(17,"JuZi"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(18,"Li"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(19,"MangGuo"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(20,"MiHouTao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(21,"MuGua"){ NormalGaiLv = 8f,  Fire_GaiLv = 8f },
		new FruitInfo(22,"QieZi"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(23,"QingJiao"){ NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(24,"ShanZu"){NormalGaiLv = 11f,  Fire_GaiLv = 11f },
		new FruitInfo(26,"ShuiMiTao"){NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(28,"XiGua"){NormalGaiLv = 9f,  Fire_GaiLv = 10f },
		new FruitInfo(29,"XiHongShi"){NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(30,"YangCong"){NormalGaiLv = 5f,  Fire_GaiLv = 0f },
		new FruitInfo(31,"YangTao"){NormalGaiLv = 10f,  Fire_GaiLv = 10f },
		new FruitInfo(32,"YeZi"){NormalGaiLv = 10f,  Fire_GaiLv = 10f },
	};

	/// <summary>
	/// Holds the same 23 fruits as the zen list plus ZhaDan, 24 in all, again as separate objects.
	/// Like the classic list, it also sets SelfWeight, using the same numbers as the named fields.
	/// </summary>
	public static List<FruitInfo> darkFruitList = new List<FruitInfo> {
		new FruitInfo(1,"App"){SelfWeight = 3, NormalGaiLv = 11f, Fire_GaiLv = 10f },
		new FruitInfo(2,"AppJin"){SelfWeight = 0, NormalGaiLv = 0.5f, Fire_GaiLv = 0.5f },
		new FruitInfo(3,"Banana"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(5,"BoLuo"){SelfWeight = 4, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(6,"CheLiZi"){SelfWeight = 2, NormalGaiLv = 5f, Fire_GaiLv = 5f },
		new FruitInfo(10,"HongJiao"){SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(11,"HuangJiao"){SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(12,"HuoLongG"){SelfWeight = 4, NormalGaiLv = 8f, Fire_GaiLv = 10f },
		new FruitInfo(15,"JinBi"){SelfWeight = 0, NormalGaiLv = 5f, Fire_GaiLv = 0f },
		new FruitInfo(17,"JuZi"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(18,"Li"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(19,"MangGuo"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(20,"MiHouTao"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(21,"MuGua"){SelfWeight = 4, NormalGaiLv = 8f, Fire_GaiLv = 8f },
		new FruitInfo(22,"QieZi"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(23,"QingJiao"){SelfWeight = 2, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(24,"ShanZu"){SelfWeight = 2, NormalGaiLv = 11f, Fire_GaiLv = 11f },
		new FruitInfo(26,"ShuiMiTao"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(28,"XiGua"){SelfWeight = 5, NormalGaiLv = 9f, Fire_GaiLv = 10f },
		new FruitInfo(29,"XiHongShi"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(30,"YangCong"){SelfWeight = 2, NormalGaiLv = 5f, Fire_GaiLv = 0f },
		new FruitInfo(31,"YangTao"){SelfWeight = 3, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(32,"YeZi"){SelfWeight = 4, NormalGaiLv = 10f, Fire_GaiLv = 10f },
		new FruitInfo(33,"ZhaDan"){SelfWeight = 0, NormalGaiLv = 0f, Fire_GaiLv = 0f },
	}; 

	/// <summary>
	/// Keyed by the numbers 1 to 10, each value is a list of the shared named FruitInfo objects
	/// rather than copies, so these stay in step with allFruitDic. ZHADAN ends every list. Key 1
	/// holds a 21-item set, keys 3 and 4 are identical, keys 5 to 8 are identical, and key 9 is
	/// that same set with FEIBIAO added in front. Reading a key outside 1–10 through the indexer
	/// throws KeyNotFoundException, so other numbers need TryGetValue.
	/// </summary>
	public static Dictionary<int, List<FruitInfo>> actionFruitDic = new Dictionary<int, List<FruitInfo>> {
		{1, new List<FruitInfo> {
			APPLE, BANANA, BOLUO, CHELIZI, HONGJIAO, HUANGJIAO, HUOLONGGUO, JUZI, LI, MANGGUO, MIHOUTAO, MUGUA, QIEZI, QINGJIAO, SHANZHU, SHUIMITAO, XIGUA, XIHONGSHI, YANGTAO, YEZI,ZHADAN
		}},
		{2, new List<FruitInfo> { YANGTAO, LI, MIHOUTAO, MANGGUO,ZHADAN}},
		{3, new List<FruitInfo> { APPLE,ZHADAN}},
		{4, new List<FruitInfo> { APPLE,ZHADAN}},
		{5, new List<FruitInfo> { APPLE, BOLUO, YangCong, YANGTAO,ZHADAN}},
		{6, new List<FruitInfo> {APPLE, BOLUO, YangCong, YANGTAO,ZHADAN }},
        {7, new List<FruitInfo> {APPLE, BOLUO, YangCong, YANGTAO,ZHADAN }},
        {8, new List<FruitInfo> {APPLE, BOLUO, YangCong,YANGTAO,ZHADAN}},
        {9, new List<FruitInfo> {FEIBIAO, APPLE, BOLUO, YangCong,YANGTAO,ZHADAN}},
		{10, new List<FruitInfo>{CHELIZI,ZHADAN}}
       
	};

	/// <summary>
	/// Four dotted identifier strings. Their position in the array is their only link to anything
	/// else in this class, so reordering changes which identifier a given index yields.
	/// </summary>
	public static string[] UnlockID = new string[]{
		"com.melrarel.fruit.mode.1",
		"com.melrarel.fruit.mode.2",
		"com.melrarel.fruit.blade.1",
		"com.melrarel.fruit.blade.2",
	};

	/// <summary>
	/// Each unlock array has four entries in the order of UnlockSence's placeholders {0} to {3}: a
	/// points threshold, a repeat count, the mode played and the mode unlocked. All are strings, so
	/// a numeric comparison needs parsing. With these values the sentence reads "Reach 350 points
	/// 10 times in Classic mode to unlock Time Rush mode".
	/// </summary>
	public static string[] UnlockTimeRush = new string[]{
		"350",
		"10",
		"Classic",
		"Time Rush"
	};

	/// <summary>
	/// UnlockDarks and UnlockZen share the same threshold of 500, count of 20 and source mode. They
	/// differ only in the unlocked mode name in the last entry.
	/// </summary>
	public static string[] UnlockDarks = new string[]{
		"500",
		"20",
		"Time Rush",
		"Darks"
	};


	public static string[] UnlockZen = new string[]{
		"500",
		"20",
		"Time Rush",
		"Zen"
	};

	/// <summary>
	/// Like the time rush requirement, this starts from Classic mode at 350 points, but it asks for
	/// 30 repeats instead of 10.
	/// </summary>
	public static string[] UnlockAction = new string[]{
		"350",
		"30",
		"Classic",
		"Action"
	};


	/// <summary>
	/// The format holds five placeholders, {0} to {4}, but each unlock array supplies only four, so
	/// the remaining count {4} must be passed separately. string.Format throws FormatException if
	/// fewer than five arguments arrive. The text begins with a space, which ends up in the
	/// formatted result.
	/// </summary>
	public static string UnlockSence = " Reach {0} points {1} times in {2} mode to unlock {3} mode,left {4} times"; 

	/// <summary>
	/// These are plain static strings, not consts, so they can be reassigned at runtime, and any
	/// comparison against them reads the current value.
	/// </summary>
	public static string FruitFlag = "Fruit";
	public static string PlayerFlag = "Player";

	public static string SettingKey = "SettingKey";

    /// <summary>
    /// One shared TempData is created during type initialization. Every reader gets the same
    /// instance, so state written through it lasts as long as the field is not replaced.
    /// </summary>
    public static TempData tempData = new TempData();

    /// <summary>
    /// Lists twelve SenceName values, and each group that follows is a subset of it.
    /// </summary>
    public static List<SenceName> AllScreenNameList = new List<SenceName>{
       SenceName.MenuSreen,
       SenceName.ModeSelectScreen,
       SenceName.StoreScreen,
       SenceName.PlaySplashScreen,
	   SenceName.ClassicScreen,
	   SenceName.TimeRushScreen,
	   SenceName.DartsScreen,
	   SenceName.ZenScreen,
       SenceName.ActionScreen,
       SenceName.PropsBuyScreen,
       SenceName.KnifeBuyScreen,
       SenceName.GameOverScreen
    };
    /// <summary>
    /// Only the menu and splash screens are listed; each is also in AllScreenNameList.
    /// </summary>
    public static List<SenceName> NoneKnifeScreenList = new List<SenceName>{
       SenceName.MenuSreen,
       SenceName.PlaySplashScreen
    };
    /// <summary>
    /// The five play screens are exactly the keys of SenceDataDic, and all five also appear in
    /// NoneBGMusicList. Adding a play mode means updating these places together.
    /// </summary>
    public static List<SenceName> PlayScreenNameList = new List<SenceName>{
	   SenceName.ClassicScreen,
	   SenceName.TimeRushScreen,
	   SenceName.DartsScreen,
	   SenceName.ZenScreen,
	   SenceName.ActionScreen,
    };

    /// <summary>
    /// Contains every play screen plus GameOverScreen and PlaySplashScreen, seven in all.
    /// </summary>
    public static List<SenceName> NoneBGMusicList = new List<SenceName>{
	   SenceName.ClassicScreen,
	   SenceName.TimeRushScreen,
	   SenceName.DartsScreen,
	   SenceName.ZenScreen,
	   SenceName.ActionScreen,
       SenceName.GameOverScreen,
       SenceName.PlaySplashScreen
    };

    /// <summary>
    /// Classic and Darts are the two screens whose SenceDataDic entries set MaxLost to 10 with
    /// MaxTime 0. The time list below pairs with the two entries that set MaxTime and leave MaxLost
    /// at 0. ActionScreen is in neither list, and its entry is all zeros.
    /// </summary>
    public static List<SenceName> CountWeightScreenList = new List<SenceName>{
	   SenceName.ClassicScreen,
	   SenceName.DartsScreen
    };

    public static List<SenceName> CountTimeScreenList = new List<SenceName>{
	   SenceName.TimeRushScreen,
	   SenceName.ZenScreen,
    };

    /// <summary>
    /// Shop items come in three groups of three, each group one PropsType at counts 2, 5 and 10.
    /// P_ID runs 0–5 and then 9–11, so after index 5 an item's P_ID no longer equals its list
    /// index; index 6 holds P_ID 9. Prices are strings and grow more slowly than the count: DefBomb
    /// costs 500, 1200 and 2400, which is 250, 240 and 240 per use.
    /// </summary>
    public static List<PropsInfo> PropsList = new List<PropsInfo>{
        new PropsInfo{P_ID = 0,P_Type = PropsType.DefBomb,P_Count=2,P_Title = "Bomb Deflects x2",P_Dis = "The bombs will be deflected when you touch them. 2 chances total",P_BuyType = PropBuyType.Coins,P_Sprice="500"},
        new PropsInfo{P_ID = 1,P_Type = PropsType.DefBomb,P_Count=5,P_Title = "Bomb Deflects x5",P_Dis = "The bombs will be deflected when you touch them. 5 chances total",P_BuyType = PropBuyType.Coins,P_Sprice="1200"},
        new PropsInfo{P_ID = 2,P_Type = PropsType.DefBomb,P_Count=10,P_Title = "Bomb Deflects x10",P_Dis = "The bombs will be deflected when you touch them. 10 chances total",P_BuyType = PropBuyType.Coins,P_Sprice="2400"},

        new PropsInfo{P_ID = 3,P_Type = PropsType.SuperFruit,P_Count=2,P_Title = "Pitaya Blast x2",P_Dis = "All the pitaya will explode when you slice them and worth 6 points in the next 2 games",P_BuyType = PropBuyType.Coins,P_Sprice="300"},
        new PropsInfo{P_ID = 4,P_Type = PropsType.SuperFruit,P_Count=5,P_Title = "Pitaya Blast x5",P_Dis = "All the pitaya will explode when you slice them and worth 6 points in the next 5 games",P_BuyType = PropBuyType.Coins,P_Sprice="600"},
        new PropsInfo{P_ID = 5,P_Type = PropsType.SuperFruit,P_Count=10,P_Title = "Pitaya Blast x10",P_Dis = "All the pitaya will explode when you slice them and worth 6 points in the next 10 games",P_BuyType = PropBuyType.Coins,P_Sprice="1200"},

        new PropsInfo{P_ID = 9,P_Type = PropsType.SuperTimes,P_Count=2,P_Title = "Super Times x2",P_Dis = "Improve the rewards time to 10s when you slice them in the next 2 time rush games",P_BuyType = PropBuyType.Coins,P_Sprice="300"},
        new PropsInfo{P_ID = 10,P_Type = PropsType.SuperTimes,P_Count=5,P_Title = "Super Times x5",P_Dis = "Improve the rewards time to 10s when you slice them in the next 5 time rush games",P_BuyType = PropBuyType.Coins,P_Sprice="600"},
        new PropsInfo{P_ID = 11,P_Type = PropsType.SuperTimes,P_Count=10,P_Title = "Super Times x10",P_Dis = "Improve the rewards time to 10s when you slice them in the next 10 time rush games",P_BuyType = PropBuyType.Coins,P_Sprice="1200"},
    };


    /// <summary>
    /// Starts empty, and nothing in this class fills it, so any entries are added by code elsewhere
    /// at runtime.
    /// </summary>
    public static List<PropsInfo> ScrollList = new List<PropsInfo>();

    /// <summary>
    /// Knife IDs are 0, 1, 2, 3 and 7. As with PropsList, the entry at index 4 carries P_ID 7, so
    /// lookup by position and lookup by P_ID differ from there on. These entries set no P_Count.
    /// </summary>
    public static List<PropsInfo> GoodsKnifeList = new List<PropsInfo>{
        new PropsInfo{P_Type = PropsType.Knife,P_ID = 0,P_Title = "Silver Blade",P_Dis = "Original classic blade.",P_BuyType = PropBuyType.Coins,P_Sprice="500"},
        new PropsInfo{P_Type = PropsType.Knife,P_ID = 1,P_Title = "Green Blade",P_Dis = "Original grassaromatic blade",P_BuyType = PropBuyType.Coins,P_Sprice="1200"},
        new PropsInfo{P_Type = PropsType.Knife,P_ID = 2,P_Title = "Golden Blade",P_Dis = "Original goldenlighting blade",P_BuyType = PropBuyType.Coins,P_Sprice="2400"},
        new PropsInfo{P_Type = PropsType.Knife,P_ID = 3,P_Title = "Love Blade",P_Dis = "Forever love, the most powerful blade.",P_BuyType = PropBuyType.Coins,P_Sprice="50000"},
		new PropsInfo{P_Type = PropsType.Knife,P_ID = 7,P_Title = "Freedom Blade",P_Dis = "Cut fruits with thepower of Germanycivilization.",P_BuyType = PropBuyType.Coins,P_Sprice="3000"},
    };

    /// <summary>
    /// Background IDs run 0 to 7 and match list index, but prices do not rise with ID. ID 5 costs
    /// 50000, while IDs 6 and 7 cost 20000 and 30000. The first entry's price is "0".
    /// </summary>
    public static List<PropsInfo> GoodsBGList = new List<PropsInfo> {
        new PropsInfo{P_Type = PropsType.BG,P_ID = 0,P_Title = "Classic kitchen",P_Dis = "Classic kitchen background",P_BuyType = PropBuyType.Coins,P_Sprice="0", },
        new PropsInfo{P_Type = PropsType.BG,P_ID = 1,P_Title = "Classic Wood",P_Dis = "Classic wood backgroundl",P_BuyType = PropBuyType.Coins,P_Sprice="2000"},
        new PropsInfo{P_Type = PropsType.BG,P_ID = 2,P_Title = "African Indigenous",P_Dis = "Cardboard background with indigenous African pattern.",P_BuyType = PropBuyType.Coins,P_Sprice="5000"},
        new PropsInfo{P_Type = PropsType.BG,P_ID = 3,P_Title = "Japanese Ukiyo-e",P_Dis = "Snowy cabin background fresh and elegant",P_BuyType = PropBuyType.Coins,P_Sprice="8000"},
		new PropsInfo{P_Type = PropsType.BG,P_ID = 4,P_Title = "Chinese Bliss",P_Dis = "High quality Chinese Fu wood background",P_BuyType = PropBuyType.Coins,P_Sprice="10000" },
        new PropsInfo{P_Type = PropsType.BG,P_ID = 5,P_Title = "Cartoon house",P_Dis = "Cartoon wall background in Rounnie's house.",P_BuyType = PropBuyType.Coins,P_Sprice="50000"},
        new PropsInfo{P_Type = PropsType.BG,P_ID = 6,P_Title = "Stone Age",P_Dis = "Green stone background with totem pattern.",P_BuyType = PropBuyType.Coins,P_Sprice="20000"},
		new PropsInfo{P_Type = PropsType.BG,P_ID = 7,P_Title = "Ink style",P_Dis = "Oriental paper background with ink painting.",P_BuyType = PropBuyType.Coins,P_Sprice="30000"},
    };

    /// <summary>
    /// Per-screen numbers exist for the five play screens only, so indexing with any other
    /// SenceName, such as MenuSreen, throws KeyNotFoundException. Classic and Darts both set
    /// MaxLost to 10, and Darts alone sets MaxChong to 3. TimeRush and Zen set MaxTime to 59 and
    /// 89, and ActionScreen leaves all three at 0.
    /// </summary>
    public static Dictionary<SenceName, SenceData> SenceDataDic = new Dictionary<SenceName, SenceData> {
        {SenceName.ClassicScreen,new SenceData{MaxLost=10,MaxTime =0,MaxChong = 0}},
        {SenceName.TimeRushScreen,new SenceData{MaxLost=0,MaxTime =59,MaxChong = 0}},
        {SenceName.DartsScreen,new SenceData{MaxLost=10,MaxTime =0,MaxChong = 3}},
        {SenceName.ZenScreen,new SenceData{MaxLost=0,MaxTime =89,MaxChong = 0}},
        {SenceName.ActionScreen,new SenceData{MaxLost=0,MaxTime =0,MaxChong = 0}},
    };
}
