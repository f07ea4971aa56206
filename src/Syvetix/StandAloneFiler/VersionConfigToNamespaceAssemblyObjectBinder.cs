using System;
using Syvetix.Registration;

namespace Syvetix.StandAloneFiler
{
	/// <summary>
	/// FilingInfoType must be assigned before deserializing. Otherwise every FilingInfo type binds
	/// to null.
	/// </summary>
	[Serializable]
	internal sealed class VersionConfigToNamespaceAssemblyObjectBinder : System.Runtime.Serialization.SerializationBinder
	{
		public Type FilingInfoType;
		/// <summary>
		/// The reason we do a little wierd stuff fith the FilingInfo and the RegistrationInfo Types
		/// Is because we don't have assembly name, namespace a like "00.99.00.00" to append to the
		/// string and as such we do things like check the string to see if it contains FilingInfo,
		/// and if so pass back the FilingInfoType, which actually is the object we are dealing with.
		/// 
		/// This might seem kind of weird, but it works, and allows for the total manipulation that
		/// we are going to need to do.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			Type toReturn = null;
			try
			{
				string thisAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
				// Matching is by substring, whatever the assembly. Any name containing
				// "RegistrationInfo" always binds to OldRegistrationInfo. Other types resolve from
				// the recorded assembly, and an unresolved one yields null.
				if(typeName.IndexOf("FilingInfo") != -1)
				{
					toReturn = this.FilingInfoType;
				}
				else if(typeName.IndexOf("RegistrationInfo") != -1)
				{
					toReturn = typeof(OldRegistrationInfo);
				}
				else
				{
					toReturn = Type.GetType(String.Format("{0}, {1}",  typeName, assemblyName));
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return toReturn;
		}
	}
}
