/*
 * Pairs a Bank value with the MDSField name it maps to.
 */
namespace Syvetix
{
	public class Map401k
	{
		public string Bank;
		public string MDSField;

		public Map401k(string bank, string mdsfield)
		{
			this.Bank = bank;
			this.MDSField = mdsfield;
		}
	}
}
