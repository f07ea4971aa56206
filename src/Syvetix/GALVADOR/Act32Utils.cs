namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Pennsylvania's Act 32 locals: every PA local but Philadelphia, which files on its own.
    /// </summary>
    public static class Act32Utils
    {
        public static bool IsAnAct32Jurisdiction(string localCode)
        {
            return localCode != null && localCode.StartsWith("US-PA-") && localCode != "US-PA-Philadelphia";
        }
    }
}
