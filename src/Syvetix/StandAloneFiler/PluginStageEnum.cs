namespace Syvetix.StandAloneFiler
{
    /// <summary>
    /// The stages a builder reports through its FilingInfoDelegate, as ticks out of 4. Constants,
    /// because the delegate takes the tick as an int.
    /// </summary>
    public static class PluginStageEnum
    {
        public const int Saving = 2;
        public const int FinishSave = 3;
        public const int Complete = 4;
    }
}
