/// <summary>
/// Fixed data for one kind of fruit; Level returns the index given to the constructor.
/// </summary>
public class FruitInfo {

    private int furit_Id;
    private string modelName;
    public float NormalGaiLv;
    public float Fire_GaiLv;
    public int SelfWeight;
    public UnityEngine.Color WuZiColor;

    public FruitInfo(int furit_Index, string modelName)
    {
        furit_Id = furit_Index;
        this.modelName = modelName;
    }

    public int Level
    {
        get
        {
            return furit_Id;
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
