using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Cosmos
{
	/// <summary>
	/// Raised by a form box when its value is set to something new.
	/// </summary>
	public delegate void NewValueSetDelegate(IFormBox sender, string oldval, string newval);

	/// <summary>
	/// A box laid over a form image (FormTextBox, FormCheckBox): its value, equation, error state
	/// and placement as fractions of the image.
	/// </summary>
	public interface IFormBox
	{
		string Name { get; }
		string FName { get; }
		string Desc { get; }
		string Mapped { get; }
		string Format { get; }
		bool Common { get; }
		Control AsControl { get; }

		string Eqn { get; }
		string MinVal { get; }
		ArrayList TargetList { get; }
		void Recalculate(Hashtable factorhash, Hashtable unusedfactors, string groupvar);

		object GetValue();
		void SetValue(object val);
		event NewValueSetDelegate NewValueSet;

		string Error { get; }
		void SetError(string errdesc);
		void ClearError();
		void ReColor();

		PointF PerLoc { get; set; }
		PointF PerSize { get; set; }
		bool Oriented { get; set; }
		void RelocateSelf();
	}
}
