/*
 * Keeps one employee's amounts per trimmed state name: the first row creates the entry, later rows
 * for a known state are summed into it, and rows for a new state add an entry. The getters read
 * back one quarter, the annual wages, or the wages of the quarters before a given one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Syvetix.GSUtils;

namespace Syvetix
{
	public class NonProftEmployee
	{
		public string EmpId;
		public Dictionary<string, NonProfitStateAmounts> StateAmounts = new Dictionary<string, NonProfitStateAmounts>();

		public NonProftEmployee(GSSqlDataReader dr)
		{
			this.EmpId = dr.GetString("EmpId").Trim();
			// The state name is trimmed here as in AddQuarterlyInformation, so lookups must pass a
			// trimmed name.
			this.StateAmounts.Add( dr.GetString("State").Trim(), new NonProfitStateAmounts(dr));
		}

		public void AddQuarterlyInformation( GSSqlDataReader dr )
		{
			string state = dr.GetString("State").Trim();
			if( StateAmounts.ContainsKey( state ))
			{
				NonProfitStateAmounts nspa = StateAmounts[state];
				nspa.AddStateInformation( dr );
				StateAmounts[state] = nspa;
			}
			else
			{
				StateAmounts.Add( dr.GetString("State").Trim(), new NonProfitStateAmounts(dr));
			}
		}

		/// <summary>
		/// Unknown states and quarters outside 1 to 4 give 0.
		/// </summary>
		public decimal GetQuarterlyWages( int qtr, string state )
		{
			decimal wages = 0.00M;
			if( StateAmounts.ContainsKey( state ))
			{
				NonProfitStateAmounts nspa = StateAmounts[state];
				switch( qtr )
				{
					case 1:
						wages = nspa.Qtr1Wages;
						break;
					case 2:
						wages = nspa.Qtr2Wages;
						break;
					case 3:
						wages = nspa.Qtr3Wages;
						break;
					case 4:
						wages = nspa.Qtr4Wages;
						break;
				}
			}
			return wages;
		}

		public decimal GetQuarterlyTaxWithheld( int qtr, string state )
		{
			decimal tax = 0.00M;
			if( StateAmounts.ContainsKey( state ))
			{
				NonProfitStateAmounts nspa = StateAmounts[state];
				switch( qtr )
				{
					case 1:
						tax = nspa.Qtr1TaxWithheld;
						break;
					case 2:
						tax = nspa.Qtr2TaxWithheld;
						break;
					case 3:
						tax = nspa.Qtr3TaxWithheld;
						break;
					case 4:
						tax = nspa.Qtr4TaxWithheld;
						break;
				}
			}
			return tax;
		}

		public decimal GetAnnualWages(string state )
		{
			decimal wages = 0.00M;
			if( StateAmounts.ContainsKey( state ))
			{
				wages = StateAmounts[state].AnnualWages;
			}
			return wages;
		}

		/// <summary>
		/// For an unknown state this returns a new zeroed object that is not stored, so changes to
		/// it are not kept.
		/// </summary>
		public NonProfitStateAmounts GetStateAmounts( string state )
		{
			NonProfitStateAmounts nspa = null;
			if( StateAmounts.ContainsKey( state ))
			{
				nspa = StateAmounts[state];
			}
			else
			{
				nspa = new NonProfitStateAmounts( state );
			}
			return nspa;
		}

		/// <summary>
		/// Sums the wages of the quarters before thisQuarter; e.g. quarter 3 returns quarter 1 plus
		/// quarter 2 wages, while quarter 1, values outside 1 to 4 and unknown states give 0.
		/// </summary>
		public decimal GetPriorQuartersAmount( int thisQuarter, string state )
		{
			decimal nPqAmount = 0.00M;
			if( StateAmounts.ContainsKey( state ))
			{
				NonProfitStateAmounts nspa = StateAmounts[state];
				switch( thisQuarter )
				{
					case 1:
						break;
					case 2:
						nPqAmount = nspa.Qtr1Wages;
						break;
					case 3:
						nPqAmount = nspa.Qtr1Wages + nspa.Qtr2Wages;
						break;
					case 4:
						nPqAmount = nspa.Qtr1Wages + nspa.Qtr2Wages + nspa.Qtr3Wages;
						break;
				}
			}
			return nPqAmount;
		}
	}
}
