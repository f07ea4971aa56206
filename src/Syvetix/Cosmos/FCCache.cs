using System.Collections;

namespace Syvetix.Cosmos
{
	/// <summary>
	/// The check boxes MetaBox has made; after Reset they are handed out again, so a new form
	/// reuses the boxes of the last one.
	/// </summary>
	internal class FCCache
	{
		private ArrayList boxes = new ArrayList();
		private int next = 0;

		public object GetNext()
		{
			if (next == boxes.Count)
				boxes.Add(new FormCheckBox());
			return boxes[next++];
		}

		public void Reset()
		{
			next = 0;
		}
	}
}
