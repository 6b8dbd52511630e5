namespace Assets.Scripts.Entity
{
    /// <summary>
    /// A play screen's limits: fruits that may be lost, seconds of play, and darts.
    /// </summary>
    public class SenceData
    {
        public int MaxLost;
        public int MaxTime;
        public int MaxChong;
    }
}
