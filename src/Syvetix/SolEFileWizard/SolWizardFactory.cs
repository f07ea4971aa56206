/*
 * Picks the page order for a filing wizard with several branches. GetFirst starts at the
 * filing-type picker. GetNext maps the id of the page just finished to the next page, using the
 * report flags on the shared SolWizardState. When the Export step has a path set, GetNext sets
 * eFilerStarted and hands the standalone filer a reporting window, and from then on it forwards
 * every page id to that filer. GetNextPageOfPortion is a separate W-2 or 1099 route that fixes the
 * year at quarter 4 before choosing pages.
 */
using System;
using Syvetix.WizardControl;
using Syvetix.WizardControl.WizardFactories;
using Syvetix.GSUtils;
using Syvetix.StandAloneFiler;

namespace Syvetix.SolEFileWizard
{
	/// <summary>
	/// SolWizardFactory is a wizard factory that can be used for
	/// the Solomon eFiler wizards
	/// </summary>
	public class SolWizardFactory : Syvetix.WizardControl.WizardFactories.MultiStateBaseFactory
	{
		/// <summary>
		/// Its state is given to the base constructor, and GetNext delegates to it once export has
		/// begun.
		/// </summary>
		private Syvetix.StandAloneFiler.StandAloneFiler saf;
		/// <summary>
		/// Holds the eFilerStarted flag and the export path, dates and company details read at the
		/// Export step.
		/// </summary>
		private SolWizardState sws;   // Main Wizard State
		/// <summary>
		/// Stored on sws rather than in the factory; while it is true, GetNext skips its own switch
		/// and asks saf for the next page.
		/// </summary>
		public bool eFilerStarted	// Flag to determine whether the Portion Wizard has been started
		{
			get
			{
				return sws.eFilerStarted;
			}
			set
			{
				sws.eFilerStarted = value;
			}
		}

		/// <summary>
		/// Constructor initializes the standalone filer wizard
		/// </summary>
		public SolWizardFactory(SolWizardState sws, Syvetix.StandAloneFiler.StandAloneFiler saf)
			: base(sws, new WizardState[] { saf.GetState() })
		{
			this.sws = sws;
			this.saf = saf;
			// Cleared so a new factory starts in the main flow even if the state passed in still
			// has the flag set.
			eFilerStarted = false;
		}

		/// <summary>
		/// Returns the first wizard page in the wizard
		/// </summary>
		/// <returns>First wizard page</returns>
		public override Syvetix.WizardControl.WizardPage GetFirst()
		{
			return new PickFiling();
		}

		/// <summary>
		/// Gets the next wizard page in the sequence.  The flow is yearly,
		/// quarterly, and then dates.  Applies business logic to next page
		/// step.
		/// </summary>
		/// <returns>Wizard page passed once finished will be the next in sequence</returns>
		public override Syvetix.WizardControl.WizardPage GetNext(string pageid)
		{
			try
			{
				// If the state is not a SolWizardState, the cast throws, and the catch below shows
				// an error and returns null.
				SolWizardState _sws = (SolWizardState)((IWizardFactory)this).GetState();
				// Checked before the switch so that page ids shared with the main flow, such as
				// "FedW2Pin", go to the filer after export.
				if (eFilerStarted)
				{
					return saf.GetNextPageOfPortion(pageid);
				}
				#region Main Wizard
				switch (pageid)
				{
					case "PickFiling":		// Decipher the next step based on filing type
						switch (_sws.FilingType)
						{
							case FilingTypes.Yearly:
								return GetCachedPage("ChooseYearlyTypes");
							case FilingTypes.Quarterly:
								return GetCachedPage("ChooseTypes");
							case FilingTypes.DateRange:
								return GetCachedPage("PickDates");
							default:
								return null;
						}
					case "ChooseYearlyTypes":				// Based on what was chosen, display pages
						// Order of pages: federal W-2, state W-2, local W-2, 1099, then 940.
						// Returning null when nothing is chosen keeps the wizard from advancing.
						if (_sws.ReportFedW2)
							return GetCachedPage("FedW2Pin");
						else if (!_sws.ReportStateW2 && !_sws.ReportYearlyLocalW2 && !_sws.Report940 && !_sws.Report1099)
							return null;
						// Each step checks its own flag and otherwise jumps to the next step's
						// case, so reports that were not chosen are skipped. With only 1099
						// chosen, the chain runs ChooseYearlyTypes, FedW2Pin, StateW2Id,
						// LocalW2IDs and returns Ten99BasicInfo.
						goto case "FedW2Pin";
					case "FedW2Pin":
						if (_sws.ReportStateW2)
							return GetCachedPage("StateW2Id");
						goto case "StateW2Id";
					case "StateW2Id":
						if (_sws.ReportYearlyLocalW2)
							return GetCachedPage("SLAtlasLocalW2Mapper");
						goto case "LocalW2IDs";
					// Reached from the yearly StateW2Id step and from the quarterly ChooseTypes
					// and SUTA steps.
					case "SLAtlasLocalW2Mapper":
						return GetCachedPage("LocalW2IDs");
					case "LocalW2IDs":
						// The 1099 choice is saved with the annual run's options and read back in
						// every run; the quarterly local W-2 pages share this step.
						if (_sws.Report1099 && _sws.FilingType == FilingTypes.Yearly)
							return GetCachedPage("Ten99BasicInfo");
						else
						// Intentional Fall-Through
						goto case "Ten99ExcelImport";
					case "Ten99BasicInfo":
						return GetCachedPage("Ten99Source");
					case "Ten99Source":
						// An exact, case-sensitive match; any other value, including null, goes to
						// the Excel import page.
						if (_sws.Ten99Source == "Solomon")
							return GetCachedPage("Ten99SolDefaults");
						else
							return GetCachedPage("Ten99ExcelImport");
					case "Ten99SolDefaults":
						if (_sws.Ten99RemapDefaultBoxes)
							return GetCachedPage("Ten99SolDefaultBoxMap");
						return GetCachedPage("Ten99SolOptions");
					case "Ten99SolDefaultBoxMap":
						return GetCachedPage("Ten99SolOptions");
					case "Ten99SolOptions":
						if (_sws.Ten99MapVendorClasses)
							return GetCachedPage("Ten99SolClassMap");
						else
							return GetCachedPage("Ten99SolImport");
					case "Ten99SolClassMap":
						return GetCachedPage("Ten99SolBoxMap");
					case "Ten99SolBoxMap":
						return GetCachedPage("Ten99SolImport");
					// With a "Solomon" source the jump skips the Excel import page and goes
					// straight on to the 941 and 940 checks.
					case "Ten99SolImport":
						if (_sws.Ten99Source == "Imported")
							return GetCachedPage("Ten99ExcelImport");
						else
						// Intentional Fall-Through
						goto case "Ten99ExcelImport";
					case "Ten99ExcelImport":
						if (_sws.ReportQuarterly941)
							return GetCachedPage("Q941");
						else if (_sws.Report940)
							return GetCachedPage("NineForty");
						// Leaves the switch for the final return, so a yearly run with no 941 or
						// 940 chosen ends on Export.
						break;
					case "ChooseTypes":
						// Quarterly order is SUTA, then SUTA options when advanced, then local W-2
						// mapping, then 941; choosing none returns null.
						if (_sws.ReportSUTA)
							return GetCachedPage("SUTAReport");
						else if (_sws.ReportQuarterlyLocalW2)
							return GetCachedPage("SLAtlasLocalW2Mapper");
						else if (_sws.ReportQuarterly941)
							return GetCachedPage("Q941");
						else return null;
					case "SUTAReport":
						if (_sws.AdvancedSUTA)
							return GetCachedPage("SUTAOptions");
						else if (_sws.ReportQuarterlyLocalW2)
							return GetCachedPage("SLAtlasLocalW2Mapper");
						else if (_sws.ReportQuarterly941)
							return GetCachedPage("Q941");
						break;
					case "SUTAOptions":
						// The local W-2 pages return to LocalW2IDs, which for a non-yearly run
						// jumps to the 941 check.
						if (_sws.ReportQuarterlyLocalW2)
							return GetCachedPage("SLAtlasLocalW2Mapper");
						else if (_sws.ReportQuarterly941)
							return GetCachedPage("Q941");
						break;
					case "PickDates":
						if (_sws.ReportSSNV)
							return GetCachedPage("SSNVOptions");
						else if (_sws.Report401k)
							return GetCachedPage("Four01kOptions");
						break;
					case "SSNVOptions":
						if (_sws.Report401k)
							return GetCachedPage("Four01kOptions");
						break;
					// Four01kMap has no case of its own, so the page after it is Export.
					case "Four01kOptions":
						return GetCachedPage("Four01kMap");
					case "Export":
						// Without a path the Export page cannot be left.
						if (sws.ExportXMLPath == null)
							return null;
						else
						{
							// Set before InitFromEFile so that the next GetNext call is answered
							// by the filer.
							eFilerStarted = true;
							Logger.WriteToLog("ExportXMLPath: " + sws.ExportXMLPath);
							DateTime end = sws.ReportingDate;
							SelectedReports sr = sws.GetSelectedReports();
							// The window starts one day after the end, moved back a year: an end
							// of December 31 gives January 1 of the same year. The quarterly
							// branch moves back three months instead.
							DateTime begin = end.AddDays(1).AddYears(-1);

							if (sr.ReportingAnnual)
								begin = end.AddDays(1).AddYears(-1);
							else if (sr.ReportingQuarterly)
								begin = end.AddDays(1).AddMonths(-3);
							else // Date Range
							{
								// A date range ignores ReportingDate and uses both bounds entered
								// by the user.
								begin = sws.BeginningDate;
								end = sws.EndingDate;
							}

							return saf.InitFromEFile(sws.ExportXMLPath, sr, begin, end, sws.CompanyName, sws.RegistrationInfo);
						}
				}
				#endregion // Main Wizard Handler
				// Reached by unmatched ids and by cases that break, for example after Q941 or
				// NineForty.
				return GetCachedPage("Export");
			}
			catch (Exception ex)
			{
				// Any failure is logged and shown to the user, and null keeps the wizard on the
				// current page.
				Logger.WriteToLog("Error getting the next page of the wizard.", ex);
				VisualUtils.ShowError("There was an error processing the next page of the wizard.  Please exit the Tax Filing Center and try again.  If the problem persists, please contact Syvetix Support.", "Error in Wizard");
				return null;
			}
		} // End GetNext

		/// <summary>
		/// Treats the Census variants like W2 and 1099, and routes by the current page id; an
		/// unknown portion or page gives null.
		/// </summary>
		public WizardPage GetNextPageOfPortion(int year, string portion, string currentpage)
		{
			try
			{
				SolWizardState state = (SolWizardState)((IWizardFactory)this).GetState();

				// Both the state from GetState and sws get the year, with the quarter fixed at 4
				// for a year-end filing.
				state.ReportingYear = year;
				state.ReportingQuarter = 4;
				sws.ReportingYear = year;
				sws.ReportingQuarter = 4;

				switch (portion)
				{
					case "W2":
					case "W2Census":
						// Runs on every W-2 step, while Set1099Only runs only at the TypeYear
						// entry page.
						state.SetW2Only();
						switch (currentpage)
						{
							case "TypeYear":
								sws.UseForms = true;
								return GetCachedPage("FedW2Pin");
							case "FedW2Pin":
								// Marks the federal W-2 and goes straight to W2Export, skipping
								// the state pages.
								sws.ReportFedW2 = true;
								return GetCachedPage("W2Export");
							case "SLAtlasLocalW2Mapper":
								return GetCachedPage("LocalW2IDs");
							case "LocalW2IDs":
								return GetCachedPage("W2Export");
							default:
								break;
						}
						break;

					case "1099":
					case "1099Census":
						switch (currentpage)
						{
							case "TypeYear":
								state.Set1099Only();
								return GetCachedPage("Ten99BasicInfo");
							case "Ten99BasicInfo":
								return GetCachedPage("Ten99Source");
							case "Ten99Source":
								if (state.Ten99Source == "Solomon")
									return GetCachedPage("Ten99SolDefaults");
								else
									return GetCachedPage("Ten99ExcelImport");
							case "Ten99SolDefaults":
								if (state.Ten99RemapDefaultBoxes)
									return GetCachedPage("Ten99SolDefaultBoxMap");
								return GetCachedPage("Ten99SolOptions");
							case "Ten99SolDefaultBoxMap":
								return GetCachedPage("Ten99SolOptions");
							case "Ten99SolOptions":
								if (state.Ten99MapVendorClasses)
									return GetCachedPage("Ten99SolClassMap");
								else
									return GetCachedPage("Ten99SolImport");
							case "Ten99SolClassMap":
								return GetCachedPage("Ten99SolBoxMap");
							case "Ten99SolBoxMap":
								return GetCachedPage("Ten99SolImport");
							// Both branches end at Export: "Imported" first shows the Excel import
							// page, and any other source jumps to it and returns Export at once.
							case "Ten99SolImport":
								if (state.Ten99Source == "Imported")
									return GetCachedPage("Ten99ExcelImport");
								else
								// Fall Through
								goto case "Ten99ExcelImport";
							case "Ten99ExcelImport":
								return GetCachedPage("Export");
							default:
								break;
						}
						break;

					default:
						break;
				}
			}
			catch (Exception ex)
			{
				// Unlike GetNext, this only logs and shows no dialog.
				Logger.WriteToLog("Error getting next page.", ex);
				return null;
			}
			// Reached when the portion or page id matched nothing.
			return null;
		} //End GetNextPageOfPortion
	}
}
