using System;
using TalveNix.PeldaRelSpace;

namespace Syvetix.GSUtils
{
    /// <summary>
    /// Describes the machine the program runs on, for usage logs.
    /// </summary>
    public static class VoyeurUtils
    {
        public static VoyeurInformation RetrieveVoyeurInformation()
        {
            return new VoyeurInformation
            {
                DotNetVersion = Environment.Version.ToString(),
                OperatingSystem = Environment.OSVersion.ToString(),
                ProductVersion = typeof(VoyeurUtils).Assembly.GetName().Version.ToString()
            };
        }
    }
}
