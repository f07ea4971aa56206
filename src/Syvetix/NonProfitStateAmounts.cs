/*
 * Holds one state's quarterly wages and tax withheld plus an annual wage total, either zeroed,
 * loaded from a reader row, or summed over further rows.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Syvetix.GSUtils;

namespace Syvetix
{
	public class NonProfitStateAmounts
	{
		public string State;
		public decimal Qtr1Wages;
		public decimal Qtr2Wages;
		public decimal Qtr3Wages;
		public decimal Qtr4Wages;
		public decimal Qtr1TaxWithheld;
		public decimal Qtr2TaxWithheld;
		public decimal Qtr3TaxWithheld;
		public decimal Qtr4TaxWithheld;
		public decimal AnnualWages;

		/// <summary>
		/// Used when no row exists, so every amount reads as 0.
		/// </summary>
		public NonProfitStateAmounts(string state)
		{
			this.State = state;
			this.Qtr1Wages = 0.00M;
			this.Qtr2Wages = 0.00M;
			this.Qtr3Wages = 0.00M;
			this.Qtr4Wages = 0.00M;
			this.Qtr1TaxWithheld = 0.00M;
			this.Qtr2TaxWithheld = 0.00M;
			this.Qtr3TaxWithheld = 0.00M;
			this.Qtr4TaxWithheld = 0.00M;
			this.AnnualWages = 0.00M;
		}

		/// <summary>
		/// Reads the row's quarter columns; annual wages start at 0 and come only from
		/// AddAnnualWages.
		/// </summary>
		public NonProfitStateAmounts(GSSqlDataReader dr)
		{
			this.State = dr.GetString("State").Trim();
			this.Qtr1Wages = dr.GetDecimal("Quarter1Wages");
			this.Qtr2Wages = dr.GetDecimal("Quarter2Wages");
			this.Qtr3Wages = dr.GetDecimal("Quarter3Wages");
			this.Qtr4Wages = dr.GetDecimal("Quarter4Wages");
			this.Qtr1TaxWithheld = dr.GetDecimal("Quarter1TaxWithheld");
			this.Qtr2TaxWithheld = dr.GetDecimal("Quarter2TaxWithheld");
			this.Qtr3TaxWithheld = dr.GetDecimal("Quarter3TaxWithheld");
			this.Qtr4TaxWithheld = dr.GetDecimal("Quarter4TaxWithheld");
			this.AnnualWages = 0.00M;
		}

		/// <summary>
		/// Adds another row's quarterly columns to the totals; the State column is not checked, so
		/// the caller decides which object gets the row.
		/// </summary>
		public void AddStateInformation( GSSqlDataReader dr )
		{
			this.Qtr1Wages += dr.GetDecimal("Quarter1Wages");
			this.Qtr2Wages += dr.GetDecimal("Quarter2Wages");
			this.Qtr3Wages += dr.GetDecimal("Quarter3Wages");
			this.Qtr4Wages += dr.GetDecimal("Quarter4Wages");
			this.Qtr1TaxWithheld += dr.GetDecimal("Quarter1TaxWithheld");
			this.Qtr2TaxWithheld += dr.GetDecimal("Quarter2TaxWithheld");
			this.Qtr3TaxWithheld += dr.GetDecimal("Quarter3TaxWithheld");
			this.Qtr4TaxWithheld += dr.GetDecimal("Quarter4TaxWithheld");
		}

		/// <summary>
		/// Adds the row's Wages column; e.g. rows of 1000 and 500 give an annual total of 1500.
		/// </summary>
		public void AddAnnualWages( GSSqlDataReader dr )
		{
			this.AnnualWages += dr.GetDecimal("Wages");
		}
	}
}
