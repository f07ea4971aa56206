namespace Syvetix.GSUtils
{
	public static class FilingUtils
	{
		/// <summary>
		/// What a PIN that IsValidSSAPin refuses must be instead.
		/// </summary>
		public static string SSAPinValidationMessage = "The SSA PIN must be the 8 letters and numbers the Social Security Administration issued to you.";

		/// <summary>
		/// An SSA Business Services Online PIN: eight letters and digits.
		/// </summary>
		public static bool IsValidSSAPin(string pin)
		{
			if (pin == null || pin.Length != 8)
				return false;
			foreach (char c in pin)
				if (!char.IsLetterOrDigit(c) || c > 'z')
					return false;
			return true;
		}
	}
}
