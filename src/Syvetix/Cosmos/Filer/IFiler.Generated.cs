/*
 * Declares a callback type that receives an eFileWizard, plus two enums that the XML serializer
 * maps into one shared XML namespace; enum members named by numbers take a leading underscore
 * because C# identifiers cannot start with a digit.
 */
using System.Xml.Serialization;
namespace Syvetix.Cosmos.Filer {
	/// <summary>
	/// Any method that takes a single eFileWizard and returns nothing can be bound to this
	/// delegate.
	/// </summary>
	public delegate void EFileDelegate(eFileWizard efw);
}

namespace IFiler.com.syvetix.www {
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public enum EFileReturnType {

        /// <remarks/>
        _941,

        /// <remarks/>
        _1099,

        /// <remarks/>
        W2,
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://syvetix/MagNET")]
    public enum EFileType {

        /// <remarks/>
        FTP,

        /// <remarks/>
        Email,

        /// <remarks/>
        BBS,

        /// <remarks/>
        EFT,

        /// <remarks/>
        Website,
    }
}
