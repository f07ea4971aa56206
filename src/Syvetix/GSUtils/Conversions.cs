using System.Text;

namespace Syvetix.GSUtils
{
    public static class Conversions
    {
        /// <summary>
        /// An enum name as words: "ExecutiveOrSeniorManagers" becomes "Executive Or Senior Managers".
        /// </summary>
        public static string EnumStringToString(string name)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1]))
                    sb.Append(' ');
                sb.Append(name[i] == '_' ? ' ' : name[i]);
            }
            return sb.ToString();
        }
    }
}
