/// <summary>
/// Stores a fruit's index and model name, read back as Level and Name. Its four public fields
/// (NormalGaiLv, Fire_GaiLv, SelfWeight, WuZiColor) are left at their defaults by the constructor.
/// </summary>
public class FruitInfo {

    private int fruit_Id;
    private string modelName;
    public float NormalGaiLv;
    public float Fire_GaiLv;
    public int SelfWeight;
    public UnityEngine.Color WuZiColor;

    public FruitInfo(int fruit_Index, string modelName)
    {
        fruit_Id = fruit_Index;
        this.modelName = modelName;
    }

    public int Level
    {
        get
        {
            return fruit_Id;
        }
    }

    public string Name
    {
        get
        {
            return modelName;
        }
    }
}
