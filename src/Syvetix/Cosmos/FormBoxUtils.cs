/*
 * Evaluates the tilde-separated equations attached to IFormBox controls, either to a decimal
 * (RecalculateFormBox) or to a checked state (RecalculateFormCheckBox), and supplies placement,
 * text-format and font-size helpers for those boxes. Both evaluators resolve each operand the same
 * way. A token naming an entry in factorhash reads that box's current value. Otherwise a value
 * stored under groupvar plus "~" plus the token in unusedfactors replaces the token. Anything else
 * is treated as a literal. Placement scales fractional positions and sizes stored on the box to a
 * parent or image size. The static colour fields and the lazily built FontCache are shared by
 * every caller in the process.
 */
namespace Syvetix.Cosmos
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;

	public class FormBoxUtils
	{
        private static decimal breakpoint = new decimal(1743508, 0, 0, false, 2);

		/// <summary>
		/// Picks a highlight colour that differs from the current normcolor: LemonChiffon normally,
		/// and LightSkyBlue when the normal background has itself been set to LemonChiffon.
		/// </summary>
		public static Color highlight 
		{
			get 
			{
				if (normcolor != Color.LemonChiffon) return Color.LemonChiffon;
				else return Color.LightSkyBlue;
			}
		}

        /// <summary>
        /// Twenty Arial fonts indexed by point size: index 0 holds 0.5 pt and index i holds i pt.
        /// Whichever of GuessAppropFont or GetAppropFont runs first builds it, and then it is
        /// shared; setting it back to null makes the next call rebuild it.
        /// </summary>
        public static ArrayList FontCache = null;

		/// <summary>
		/// Public static colours, so a change made anywhere applies to every box that reads them
		/// afterwards.
		/// </summary>
		public static Color disabledColor = Color.LightGray;
        public static Color disabledTextColor = Color.Black;

        public static Color errcolor = Color.Tomato;
        public static Color normcolor = Color.White;
		public static Color normTextColor = Color.Black;

		/// <summary>
		/// Evaluates ifb.Eqn strictly left to right with no precedence: the first three tokens are
		/// operand~operand~operator, and each further operand~operator pair applies to the running
		/// result. For example "2~3~+~4~*" pops 2 and 3 and applies + to get 5, pushes "5", then
		/// pops 5 and 4 and applies * to return 20.
		/// </summary>
		public static decimal RecalculateFormBox(IFormBox ifb, Hashtable factorhash, Hashtable unusedfactors, string groupvar)
		{
            if (ifb.Name == "A11" || ifb.Name == "A12")
                ifb.ToString();

			// Pushing from the last token down leaves the first token on top, so the pops come out
			// in written order.
			Stack s = new Stack();

			// Load s in reverse order
			string[] values = ifb.Eqn.Split("~".ToCharArray());
			for (int i=values.Length-1; i >= 0; i--)
			{
				s.Push(values[i]);
			}

			while (s.Count > 0)
			{
				// Each step needs two operands. A single leftover token throws here, including the
				// lone empty string that an empty Eqn splits into.
				if (s.Count < 2) 
					throw new Exception("Error with equation for " + ifb.Name + ": not enough elements.");

				// The first popped token (op2) feeds op1val and the second (op1) feeds op2val, so
				// the left operand of every operator is the earlier token; "10~4~-" yields 10 - 4
				// = 6.
				string op2 = (string) s.Pop();
				string op1 = (string) s.Pop();
                decimal op1val = 0;
                decimal op2val = 0;

                // If you have multiple instances of records,
                // then there are unused factor keys lying around...

				try
				{
					// The cast throws InvalidCastException for a factorhash entry that is not an
					// IFormBox, and the outer catch turns that into a generic Exception.
					IFormBox box1 = (IFormBox) factorhash[op2];

                    // When no box matches, the text stored under groupvar~token replaces the
                    // token, and the else branch below then parses that replacement as a literal.
                    if (box1 == null && unusedfactors != null && unusedfactors.Contains(groupvar + "~" + op2))
                    {
                        op2 = unusedfactors[groupvar + "~" + op2].ToString();
                    }

					if (box1 != null)
					{
						try
						{
							string tempop1 = (string) box1.GetValue();
							// An empty box counts as 0 and a single leading "$" is dropped, so
							// "$12.50" reads as 12.50. Any other unparseable text becomes an
							// ArgumentException naming the token.
							if (tempop1 == string.Empty) op1val = 0;
							else 
							{
                                if (tempop1.StartsWith("$")) tempop1 = tempop1.Substring(1);
								op1val = decimal.Parse(tempop1);
							}
						}
						catch (Exception e)
						{
                            e.ToString();
							throw new ArgumentException("Error while parsing value for " + op2);
						}
					}
					else
					{
						try
						{
							// Literals are parsed in the current culture, the same culture
							// outval.ToString() uses when a running result is pushed back, so
							// intermediate results read back as the same number.
							op1val = decimal.Parse(op2);
						}
						catch (Exception e)
						{
                            e.ToString();
							throw new ArgumentException("Error while parsing a constant in equation (" + op2 + ")");
						}
					}

					// The second operand is resolved exactly like the first.
					IFormBox box2 = (IFormBox) factorhash[op1];

                    if (box2 == null && unusedfactors != null && unusedfactors.Contains(groupvar + "~" + op1))
                    {
                        op1 = unusedfactors[groupvar + "~" + op1].ToString();
                    }

					if (box2 != null)
					{
						try
						{
							string tempop2 = (string) box2.GetValue();
							if (tempop2 == string.Empty) op2val = 0;
							else 
							{
                                if (tempop2.StartsWith("$")) tempop2 = tempop2.Substring(1);
								op2val = decimal.Parse(tempop2);
							}
						}
						catch (Exception e)
						{
                            e.ToString();
							throw new ArgumentException("Error while parsing value for " + op1);
						}
					}
					else
					{
						try
						{
							op2val = decimal.Parse(op1);
						}
						catch (Exception)
						{
							throw new ArgumentException("Error while parsing a constant in equation (" + op2 + ")");
						}
					}
				}
				catch (Exception e)
				{
					// ArgumentExceptions from the parsing above pass through unchanged; any other
					// exception is replaced by a generic Exception.
					if (e is ArgumentException) throw;
                    e.ToString();
					throw new Exception("Unknown error while processing equation.");
				}

				// The operator follows its two operands, so running out of tokens here means the
				// equation ended on an operand.
				if (s.Count < 1) throw new Exception("Error with equation for " + ifb.Name + ": not enough operators.");
				string op = (string) s.Pop();
				decimal outval=0;

				// Division by zero and decimal overflow throw from these cases, which sit outside
				// the try above, so they reach the caller as DivideByZeroException or
				// OverflowException.
				switch (op)
				{
					case "+":
						outval = op1val + op2val;
						break;
					case "-":
						outval = op1val - op2val;
						break;
					case "*":
						outval = op1val * op2val;
						break;
					case "/":
						outval = op1val / op2val;
						break;
					case "min":
						outval = Math.Min(op1val, op2val);
						break;
					case "max":
						outval = Math.Max(op1val, op2val);
						break;
					default:
						throw new Exception("Error with equation for " + ifb.Name + ": Operator " + op + " not recognized.");
				}

				// Only the final result is raised to ifb.MinVal; intermediate results are pushed
				// back unclamped. A MinVal that fails to parse is ignored rather than reported.
				if (s.Count == 0)
				{
					// This is the end... test to see whether outval violates the minval
					if (ifb.MinVal != null && ifb.MinVal != string.Empty)
					{
						try
						{
							decimal minval = decimal.Parse(ifb.MinVal);
							if (outval < minval) outval = minval;
						}
						catch {;}
					}

                    if (outval == breakpoint) outval.ToString();
					return outval;
				}

				// The running result goes back as text and, like any token, is looked up in
				// factorhash before being parsed. A box keyed by a numeric string such as "5"
				// would therefore be read instead.
				s.Push(outval.ToString());
			}
			return -1;
		}

        /// <summary>
        /// Uses the same token order as RecalculateFormBox but with typed operands. A box value or
        /// numeric literal is a decimal, and a literal such as "true" is a bool. On two bools +
        /// means OR and * means AND, comparisons of two decimals yield a bool, and mixed types
        /// throw. The final bool is returned as is, and a final decimal gives true when non-zero.
        /// For example, "A1~100~&gt;" with A1 holding "150" returns true.
        /// </summary>
        public static bool RecalculateFormCheckBox(IFormBox ifb, Hashtable factorhash, Hashtable unusedfactors, string groupvar)
        {
            Stack s = new Stack();

            // Load s in reverse order
            string[] values = ifb.Eqn.Split("~".ToCharArray());
            for (int i = values.Length - 1; i >= 0; i--)
            {
                s.Push(values[i]);
            }

            while (s.Count > 0)
            {
                if (s.Count < 2)
                    throw new Exception("Error with equation for " + ifb.Name + ": not enough elements.");

                // op[0] holds the first popped (left) operand and op[1] the right one; opt records
                // whether each ended up as a decimal or a bool.
                object[] op = new object[2];
                Type[] opt = new Type[2];
                for (int i = 0; i < 2; i++)
                {
                    op[i] = (string)s.Pop();
                    opt[i] = typeof(string);
                    // These casts, and the one on GetValue below, sit outside any try here, so an
                    // InvalidCastException reaches the caller unwrapped.
                    IFormBox box = (IFormBox)factorhash[op[i]];

                    // This substitutes the unusedfactors value for the token text exactly as
                    // RecalculateFormBox does.
                    if (box == null && unusedfactors != null && unusedfactors.Contains(groupvar + "~" + op[i]))
                    {
                        op[i] = unusedfactors[groupvar + "~" + op[i]].ToString();
                    }

                    // Box values are always read as decimals, with empty as 0 and a leading "$"
                    // dropped, so a box holding "True" fails to parse and throws.
                    if (box != null)
                    {
                        string pval = (string)box.GetValue();
                        try
                        {
                            if (pval == string.Empty) op[i] = 0m;
                            else
                            {
                                if (pval.StartsWith("$")) pval = pval.Substring(1);
                                op[i] = decimal.Parse(pval);
                            }
                            opt[i] = typeof(decimal);
                        }
                        catch (Exception e)
                        {
                            e.ToString();
                            throw new ArgumentException("Error while parsing value for " + op[i]);
                        }
                    }
                    else
                    {
                        // A literal is tried as a decimal first and then with bool.Parse, which
                        // accepts "True" or "False" in any case; text matching neither throws.
                        try
                        {
                            op[i] = decimal.Parse((string)op[i]);
                            opt[i] = typeof(decimal);
                        }
                        catch (Exception e)
                        {
                            try
                            {
                                op[i] = bool.Parse((string)op[i]);
                                opt[i] = typeof(bool);
                            }
                            catch
                            {
                                e.ToString();
                                throw new ArgumentException("Error while parsing a constant in equation (" + op[i] + ")");
                            }	
                        }
                    }
                }

                if (s.Count < 1) throw new Exception("Error with equation for " + ifb.Name + ": not enough operators.");
                string tempop = (string)s.Pop();
                // Every operator case that does not throw sets outtype, and outtype decides the
                // final conversion below.
                object outval = 0;
                Type outtype = null;
                switch (tempop)
                {
                    case "+":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = (decimal)op[0] + (decimal)op[1];
                            outtype = typeof(decimal);
                        }
                        else if (opt[0] == opt[1] && opt[0] == typeof(bool))
                        {
                            outval = ((bool)op[0] || (bool)op[1]);
                            outtype = typeof(bool);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (+), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "-":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = (decimal)op[0] - (decimal)op[1];
                            outtype = typeof(decimal);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (-), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "*":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = (decimal)op[0] * (decimal)op[1];
                            outtype = typeof(decimal);
                        }
                        else if (opt[0] == opt[1] && opt[0] == typeof(bool))
                        {
                            outval = ((bool)op[0] && (bool)op[1]);
                            outtype = typeof(bool);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (*), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "/":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = (decimal)op[0] / (decimal)op[1];
                            outtype = typeof(decimal);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (/), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "min":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = Math.Min((decimal)op[0], (decimal)op[1]);
                            outtype = typeof(decimal);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (min), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "max":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = Math.Max((decimal)op[0], (decimal)op[1]);
                            outtype = typeof(decimal);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (max), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "<":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = ((decimal)op[0] < (decimal)op[1]);
                            outtype = typeof(bool);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (<), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case ">":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = ((decimal)op[0] > (decimal)op[1]);
                            outtype = typeof(bool);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (>), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "<=":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = ((decimal)op[0] <= (decimal)op[1]);
                            outtype = typeof(bool);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (<=), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case ">=":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = ((decimal)op[0] >= (decimal)op[1]);
                            outtype = typeof(bool);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (>=), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "!=":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = ((decimal)op[0] != (decimal)op[1]);
                            outtype = typeof(bool);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (!=), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;
                    case "==":
                        if (opt[0] == opt[1] && opt[0] == typeof(decimal))
                        {
                            outval = ((decimal)op[0] == (decimal)op[1]);
                            outtype = typeof(bool);
                        }
                        else
                            throw new ArgumentException("Incompatible types for opperand (==), arg 1 is " +
                                opt[0] + ", arg 2 is " + opt[1]);
                        break;                                             
                    default:
                        throw new Exception("Error with equation for " + ifb.Name + ": Operator " + tempop + " not recognized.");
                }

                // Only the last result is converted, and this evaluator has no MinVal clamp.
                if (s.Count == 0)
                {
                    if (outtype == typeof(decimal))
                    {
                        decimal outvaldec = (decimal) outval;
                        if(outvaldec != 0) 
                            return true;
                        else
                            return false;
                    }
                    else if (outtype == typeof(bool))
                    {
                        return ((bool)outval);
                    }
                }

                // Bool results push "True" or "False", which bool.Parse reads back, and decimal
                // results push text that decimal.Parse reads back. A chain such as "A1~B1~+~0~>"
                // therefore tests whether A1 + B1 is positive.
                s.Push(outval.ToString());
            }
            return false;
        }

		// This routine relocates a rectangle based on the percentage location and
		// percentage size stored within the IFormBox in reference to the parent's
		// size.
		public static void RelocateFormBox(IFormBox ifb)
		{
			// PerLoc and PerSize hold fractions of the parent's width and height, which
			// Convert.ToInt32 turns into pixels rounded to the nearest integer. For example,
			// PerLoc.X 0.25 in an 800-pixel-wide parent gives X = 200. The control must already
			// have a parent.
			ifb.AsControl.Location = new Point( 
				Convert.ToInt32(ifb.PerLoc.X * ifb.AsControl.Parent.Width), 
				Convert.ToInt32(ifb.PerLoc.Y * ifb.AsControl.Parent.Height));
			ifb.AsControl.Size = new Size(
				Convert.ToInt32(ifb.PerSize.X * ifb.AsControl.Parent.Width), 
				Convert.ToInt32(ifb.PerSize.Y * ifb.AsControl.Parent.Height));
		}

		/// <summary>
		/// Uses the same scaling as RelocateFormBox, but against an explicit image size, so it
		/// works before the control is placed in a parent.
		/// </summary>
		public static void LocateFormBox(IFormBox ifb, Size imagesize)
		{
			ifb.AsControl.Location = new Point( 
				Convert.ToInt32(ifb.PerLoc.X * imagesize.Width), 
				Convert.ToInt32(ifb.PerLoc.Y * imagesize.Height));
			ifb.AsControl.Size = new Size(
				Convert.ToInt32(ifb.PerSize.X * imagesize.Width), 
				Convert.ToInt32(ifb.PerSize.Y * imagesize.Height));
		}

		/// <summary>
		/// A single leading "$" is removed first for every format, including unknown ones, which
		/// return the stripped text.
		/// </summary>
		public static string ApplyFormat(string formstr, string unformatted)
		{
            if (unformatted.StartsWith("$")) unformatted = unformatted.Substring(1);

            switch (formstr)
			{
				// Currency always yields two decimals in the current culture: "1234.5" becomes
				// "1234.50" and an empty string gives "0.00". Non-numeric text throws
				// FormatException from decimal.Parse.
				case "Currency":
                    if (unformatted == string.Empty || unformatted == null)
                    {
                        return "0.00";
                    }
                    decimal pval = decimal.Parse(unformatted);
					return pval.ToString("F2");

                // CurrencyBlank returns an empty string for blank, whitespace-only or zero input,
                // so "0.00" gives "" while "7" gives "7.00".
                case "CurrencyBlank":
                    if (unformatted.Trim() == string.Empty)
                        return string.Empty;
                    decimal pval2 = decimal.Parse(unformatted);
                    if (pval2 == 0)
                        return string.Empty;
                    return pval2.ToString("F2");
				
				// Both case conversions use the current culture.
				case "UpperCase":
					return unformatted.ToUpper();
				
				case "LowerCase":
					return unformatted.ToLower();
					
				default:
					break;
			}

			return unformatted;
		}

		////////////////////////////////////////////////////////////////////////////
		// This is the public routine to autoecalculate the font size based on
		// the box size
		////////////////////////////////////////////////////////////////////////////
		public static Font GuessAppropFont(Size boxsize, Control c, string text)
		{
            // This cache-building block matches the one in GetAppropFont, so both methods rely on
            // the same index-to-size layout.
            if (FontCache == null)
            {
                FontCache = new ArrayList();

                for (int i = 0; i < 20; i++)
                {
                    if (i == 0) FontCache.Add(new Font("Arial", .5F));
                    else FontCache.Add(new Font("Arial", i));
                }
            }

            // A box exactly 15 pixels high gets the 9 pt font without measuring. Otherwise a
            // temporary Graphics from c is used for measuring in GetAppropFont and then disposed.
            if (boxsize.Height == 15)
            {
                return (Font)FontCache[9];
            }
			
			Graphics gr = c.CreateGraphics();
			Font ret = GetAppropFont(boxsize, gr, text);
			gr.Dispose();
			return ret;
		}

        ////////////////////////////////////////////////////////////////////////////
        // This is the public routine to autoecalculate the font size based on
        // the box size
        ////////////////////////////////////////////////////////////////////////////
        public static Font GetAppropFont(Size boxsize, Graphics g, string text)
        {
            if (FontCache == null)
            {
                FontCache = new ArrayList();

                for (int i = 0; i < 20; i++)
                {
                    if (i == 0) FontCache.Add(new Font("Arial", .5F));
                    else FontCache.Add(new Font("Arial", i));
                }
            }

            // Scales from the 8 pt cached font. The text is measured at 8 pt, 8 is multiplied by
            // box height over measured height, and the result is floored to a cache index capped
            // at 19. A 30-pixel box where the text measures 15 pixels high gives 8 × 2 = 16, so
            // the 16 pt font. Results below 1 give index 0, the 0.5 pt font.
            Font ret = (Font)FontCache[8];

            // Null text returns the 8 pt font unmeasured, while empty text is measured as "h" so
            // that a line height is still obtained.
            if (text == null)
                return ret;

            if (text == string.Empty)
                text = "h";
            
            SizeF size = g.MeasureString(text, ret);

            double hp = (double)boxsize.Height / (double)size.Height;
            double calc = hp;

            double nubSize = ((double)ret.Size) * calc;
            // A box height of 0 makes nubSize 0, which returns the 8 pt base font.
            if (nubSize == 0) return ret;
            int index = (int)Math.Floor(nubSize);

            if (index >= FontCache.Count) index = FontCache.Count - 1;

            return (Font)FontCache[index];
        }
	}
}
