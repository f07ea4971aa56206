/*
 * Accumulates one employee's wage and hour figures, with deductions and benefits kept in
 * hashtables keyed by code, tagged with a bank value.
 */
using System;
using System.Collections;
using Syvetix.GSUtils;

namespace Syvetix
{
	public class FOKEmployee
	{
		public decimal wages = 0.00M;
		public decimal ytdwages = 0.00M;
		public double hours = 0.00;
		public double ytdhours = 0.00;
		public Hashtable deductions = new Hashtable();
		public Hashtable benefits = new Hashtable();
		public string emp;
		public string bank;

		public FOKEmployee(string emp, string bank)
		{
			this.emp = emp;
			this.bank = bank;
		}

		/// <summary>
		/// The first amount for a code is stored, and later ones are added to it.
		/// </summary>
		public void AddDed(decimal d, string code)
		{
			if (!deductions.Contains(code))
			{
				deductions[code] = d;
			}
			else
			{
				decimal dd = (decimal)deductions[code];
				dd += d;
				deductions[code] = dd;
			}
		}

	}
}
