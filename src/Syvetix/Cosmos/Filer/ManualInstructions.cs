/*
 * Holds a file name and a list of instructions that starts empty.
 */
using System.Collections;

namespace Syvetix.Cosmos.Filer
{
	public class ManualInstructions
	{

			public string FileName = null;


			public ArrayList Instructions = null;

			public ManualInstructions() 
			{
				Instructions = new System.Collections.ArrayList();
			}

		}
}
