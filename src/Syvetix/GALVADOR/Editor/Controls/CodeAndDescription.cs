/*
 * Pairs a code with a description, and ToString returns only the description, so list controls
 * that call ToString show the description text.
 */
namespace Syvetix.GALVADOR.Editor.Controls
{
    public class CodeAndDescription
    {
        public string Code { get; set; }
        public string Description { get; set; }

        public CodeAndDescription(string code, string description)
        {
            this.Code = code;
            this.Description = description;
        }

        public override string ToString()
        {
            return this.Description;
        }
    }

}
