/*
 * Shows a scrollable white panel that lists filings, one PillBoxControl2 per filing, each docked
 * to the top, and builds them. InitForFileListing or InitForFileSubmission replaces every child
 * with new pill boxes, hooks each box's BuildCheckChanged to pbc_BuildCheckChanged, and then shows
 * either the watermark or a no-data label. Filter and SetHolderCheckState then change which boxes
 * are visible and which are checked. Build walks the checked boxes, collects each result and asks
 * the user whether to go on after errors. Every loop picks out pill boxes with a type test, so the
 * watermark and the message labels in the same Controls collection are skipped.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using Syvetix.StandAloneFiler;

namespace Syvetix
{
	/// <summary>
	/// Holds a variable number of Pill Box Controls.
	/// </summary>
	public class PillBoxHolder :  Panel
	{
		private PictureBox watermark;
		/// <summary>
		/// Set by CancelBuild and read by Build on each pass of its loop. Build resets it to false
		/// before it starts.
		/// </summary>
		private bool buildCancelled = false;
		/// <summary>
		/// Maps a filter string to the last bool given for it by SetHolderCheckState. Callers read
		/// it through CheckState.
		/// </summary>
		private System.Collections.Hashtable checkState;
		/// <summary>
		/// Shown only by the only-selected filter when no pill box is checked. It stays out of
		/// Controls at all other times.
		/// </summary>
		private System.Windows.Forms.Label lbNoneSelected;
		/// <summary>
		/// Added to Controls only when an Init method creates no pill boxes.
		/// </summary>
		private System.Windows.Forms.Label lbNoData;
		private System.ComponentModel.Container components;
		private bool _editOnBuild = false;
		#region Watermark properties
		public Point WatermarkLocation
		{
			get{ return this.watermark.Location; }
			set{this.watermark.Location = value; }
		}
		public Size WatermarkSize
		{
			get{ return this.watermark.Size; }
			set{this.watermark.Size = value; }
		}
		public bool WatermarkVisible
		{
			get{ return this.watermark.Visible; }
			set{this.watermark.Visible = value; }
		}
		public Image WatermarkImage
		{
			get{ return this.watermark.Image; }
			set{this.watermark.Image = value; }
		}
		#endregion
		
		/// <summary>
		/// The two message labels are created here but not added to Controls. Filter and the Init
		/// methods add them and remove them as needed.
		/// </summary>
		public PillBoxHolder()
		{
			InitializeComponent();
			this.BackColor = System.Drawing.Color.White;
			this.checkState = new System.Collections.Hashtable();
			this.lbNoneSelected = new Label();
			this.lbNoneSelected.BackColor = System.Drawing.Color.Transparent;
			this.lbNoneSelected.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lbNoneSelected.Text = "No files have been selected to be built.  Please use the Filter option above in order to view files which can be built.";
			this.lbNoneSelected.Size = new System.Drawing.Size(528,32);
			this.lbNoneSelected.Location = new Point(0,80);
			this.lbNoData = new Label();
			this.lbNoData.BackColor = System.Drawing.Color.Transparent;
			this.lbNoData.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold);
			this.lbNoData.Text = "We were unable to find any data in your system that you are authorized to E-File.";
			this.lbNoData.Size = new System.Drawing.Size(400,48);
			this.lbNoData.Location = new Point(0,(this.Size.Height-48)/2);
		}
		
		/// <summary>
		/// Counts checked pill boxes whether or not they are visible, so boxes hidden by a filter
		/// are still counted.
		/// </summary>
		public int NumCheckedForBuild
		{
			get
			{
				int numChecked = 0;
				for (int i = this.Controls.Count - 1; i >= 0; i--)
				{
					PillBoxControl2 pbc = this.Controls[i] as PillBoxControl2;
					if (pbc != null && pbc.CheckedForBuild)
						numChecked++;
				}
				return numChecked;
			}
		}
		public int TotalBuilt{get; private set;}
		
		/// <summary>
		/// Pushes the new value to every pill box that exists when the property is set.
		/// </summary>
		public bool EditOnBuild
		{
			get{return this._editOnBuild;}
			set
			{
				this._editOnBuild = value;
				PillBoxControl2 pb;
				foreach (Control c in this.Controls)
				{
					if (c is PillBoxControl2)
					{
						pb = (PillBoxControl2)c;
						pb.EditOnBuild = value;
					}
				}
			}
		}
		
		/// <summary>
		/// Calls build on each Pill Box Control in the Holder.
		/// </summary>
		public System.Collections.Generic.List<CompletedFilingForSubmission> Build()
		{
			// numberToBuild is counted first so that the error prompt can tell whether any checked
			// filings remain after the current one. The loop runs from the last child to the
			// first, and each checked box that is hidden is made visible and scrolled into view
			// before it is built. For example, with 3 checked boxes, an error on the first leaves
			// numberToBuild at 2, so the user is asked. An error on the last box leaves it at 0,
			// so there is no prompt. Answering No stops the build and returns the filings built so
			// far. Answering Yes sets continueProcessing, so no further prompts appear.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.TotalBuilt = 0;


			var filings = new System.Collections.Generic.List<CompletedFilingForSubmission>();
			
			bool continueProcessing = false;
			this.buildCancelled = false;
			int numberToBuild = 0;
			for (int i = this.Controls.Count - 1; i >= 0; i--)
			{
				PillBoxControl2 pbc = this.Controls[i] as PillBoxControl2;
				if (pbc != null && pbc.CheckedForBuild)
				{
					numberToBuild++;
				}
			}
			for (int i = this.Controls.Count - 1; i >= 0; i--)
			{
				if (this.buildCancelled)
				{
					break;
				}
				PillBoxControl2 pbc = this.Controls[i] as PillBoxControl2;
				if (pbc != null)
				{
					if (!pbc.Visible && pbc.CheckedForBuild)
						pbc.Visible = true;
					this.ScrollControlIntoView(pbc);
					if (pbc.CheckedForBuild)
					{
						filings.Add(pbc.Build());
						this.TotalBuilt++;
						numberToBuild--;
						
						if (pbc.ErrorCount > 0 && pbc.CheckedForBuild && numberToBuild > 0)
						{
							if (continueProcessing == false)
							{
								if (DialogResult.No == MessageBox.Show(string.Format("Errors were encountered while building {0}.  Continue processing?",
								                                                     pbc.FilingName), "Continue?",
								                                       MessageBoxButtons.YesNo,
								                                       MessageBoxIcon.Asterisk))
								{
									break;
								}
								continueProcessing = true;
							}
						}
					}
					// Lets queued UI messages run between filings, which repaints the scrolled
					// view and lets a cancel click reach CancelBuild before the next pass checks
					// buildCancelled.
					Application.DoEvents();
				}
			}
			this.Cursor = System.Windows.Forms.Cursors.Default;

			return filings;
		}
		
		/// <summary>
		/// Filters the display to only show PillBoxControls of the type specified in filterOn.
		/// </summary>
		public void Filter(string filterOn)
		{
			// Any filter text that contains "SELECTED", in any letter case, is handled by the
			// only-selected path. Every other value, null included, is passed on as a type filter.
			if (filterOn != null && filterOn.ToUpper().IndexOf("SELECTED") != -1)
			{
				this.FilterOnlySelected();
				return;
			}

			this.Filter(filterOn, false);
			
		}

		public void FilterOnlySelected()
		{
			this.Filter(null, true);
		}

		private void Filter(string filterOn, bool onlySelected)
		{
			// The panel is hidden and layout and auto-scroll are suspended while visibility
			// changes, then all three are restored at the end.
			this.Visible = false;
			this.SuspendLayout();
			this.AutoScroll = false;
			int visibleControls = 0;
			for (int i = 0; i < this.Controls.Count; i++)
			{
				PillBoxControl2 pbc = this.Controls[i] as PillBoxControl2;
				if (pbc != null)
				{
					// A null filter, or one that contains "ALL" in any letter case, shows every
					// box. Otherwise a box is shown only when its FilterOn equals filterOn under
					// String.Compare, which is case-sensitive.
					bool filterOnAll = filterOn == null || filterOn.ToUpper().IndexOf("ALL") != -1;
					bool sameFilter = (String.Compare(pbc.FilterOn, filterOn) == 0);
					if (onlySelected)
					{
						pbc.Visible = pbc.CheckedForBuild;
						if (pbc.CheckedForBuild)
						{
							visibleControls++;
						}
					}
					else
					{
						if (filterOnAll)
						{
							pbc.Visible = true;
						}
						else
						{
							pbc.Visible = sameFilter;
						}
					}
					
				}
			}
			// visibleControls is only counted in only-selected mode, so the no-selection label
			// appears only when that mode finds zero checked boxes. In every other case the
			// watermark is put back and sent behind the pill boxes.
			if (visibleControls == 0 && onlySelected != false)
			{
				this.Controls.Remove(this.watermark);
				this.Controls.Remove(this.lbNoData);
				this.Controls.Add(this.lbNoneSelected);
				this.lbNoneSelected.BringToFront();
			}
			else
			{
				this.Controls.Remove(this.lbNoneSelected);
				this.Controls.Remove(this.lbNoData);
				this.Controls.Add(this.watermark);
				this.watermark.SendToBack();
			}
			this.ResumeLayout();
			this.AutoScroll = true;
			this.Visible = true;
		}
		
		/// <summary>
		/// Returns true when every pill box reports BeenSubmitted, and also when there are no pill
		/// boxes at all.
		/// </summary>
		public bool HaveBeenSubmitted()
		{
			bool hbs = true;
			PillBoxControl2 pbc;
			foreach (Control c in this.Controls)
			{
				if (c is PillBoxControl2)
				{
					pbc = (PillBoxControl2)c;
					if (!pbc.BeenSubmitted)
						hbs = false;
				}
			}
			
			return hbs;
		}
		
		/// <summary>
		/// Sets the build check state for each Pill Box Control
		/// </summary>
		public void SetHolderCheckState(bool selected, string filter)
		{
			// A null filter, or one that contains "ALL", applies selected to every pill box.
			// Otherwise a box changes only if its TaxType or FilterOn equals the filter, or if the
			// filter contains "SELECTED" and the box is visible.
			bool filterOnAll = filter == null || filter.ToUpper().IndexOf("ALL") != -1;
			PillBoxControl2 pbc;
			bool forceChecked;
			foreach (Control control in this.Controls)
			{
				pbc = control as PillBoxControl2;
				if (pbc != null)
				{
					forceChecked = false;
					if (string.Compare(pbc.TaxType,filter) == 0 || string.Compare(pbc.FilterOn,filter) == 0 || (filter != null && filter.ToUpper().IndexOf("SELECTED") != -1 && pbc.Visible))
						forceChecked = true;
					
					if (filterOnAll || forceChecked)
					{
						pbc.CheckedForBuild = selected;
					}
				}
			}
			
			if (filterOnAll)
			{
				// A new table is built rather than writing into checkState, because checkState's
				// keys are being enumerated. For example, {"A": true, "B": false} with selected
				// false becomes {"A": false, "B": false}, and no key is added for the "ALL" filter
				// itself.
				Hashtable checkedStates = new Hashtable();
				foreach (string fil in this.checkState.Keys)
				{
					checkedStates[fil] = selected;
				}
				this.checkState = checkedStates;
			}
			else
			{
				this.checkState[filter] = selected;
			}
		}
		
		public Hashtable CheckState
		{
			get{return this.checkState;}
		}

		public void InitForFileSubmission(System.Collections.Generic.List<CompletedFilingForSubmission> completedFilingsForSubmission)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				this.Visible = false;
				this.SuspendLayout();
				this.AutoScroll = false;
				// Clear also removes the watermark, so it is re-added below only when there is at
				// least one filing.
				this.Controls.Clear();

				var newControls = new System.Collections.Generic.List<Control>();
				foreach (var cff in completedFilingsForSubmission)
				{
					var pbc = new PillBoxControl2(cff);
					pbc.Dock = DockStyle.Top;
					pbc.CheckedForBuild = false;
					pbc.BuildCheckChanged += this.pbc_BuildCheckChanged;
					newControls.Add(pbc);
				}
				this.Controls.AddRange(newControls.ToArray());

				if (newControls.Count == 0)
				{
					this.Controls.Remove(this.lbNoneSelected);
					this.Controls.Add(this.lbNoData);
				}
				else
				{
					this.Controls.Add(this.watermark);
					this.watermark.SendToBack();
				}
				this.AutoScroll = true;
				this.ResumeLayout();
				this.Visible = true;
				// Buildable becomes true as soon as any filing is loaded. The last-added box is
				// scrolled into view because docking to the top places it highest in the panel.
				if (newControls.Count > 0)
				{
					this.buildable = true;
					this.ScrollControlIntoView(newControls[newControls.Count - 1]);
				}
			}
			catch (Exception ex)
			{
				// Any failure is rethrown with a general message, and the original exception is
				// kept as the inner exception. The finally block restores the cursor in both
				// cases.
				throw new Exception("An error occurred during initialization of the file listings.", ex);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}
		
		public void InitForFileListing(FilingInfo[] oldFilingInfos, System.Collections.Generic.List<AtlasEFiling> atlasFilings, 
		                               Syvetix.GALVADOR.XmlDataProvider xmlDataProvider, Registration.RegistrationInfo ri, bool forSubmit)
		{
			try
			{
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
				this.Visible = false;
				this.SuspendLayout();
				this.AutoScroll = false;
				this.Controls.Clear();
				System.Collections.Generic.List<Control> newControls = new System.Collections.Generic.List<Control>();
				
				FilingInfo fi;
				PillBoxControl2 pbc;
				for (int i = 0; i < oldFilingInfos.Length; i++)
				{
					fi = oldFilingInfos[i] as FilingInfo;
					pbc = new PillBoxControl2(fi, ri);
					pbc.Dock = DockStyle.Top;
					pbc.CheckedForBuild = false;
					pbc.BuildCheckChanged += this.pbc_BuildCheckChanged;
					newControls.Add(pbc);
				}

				foreach (AtlasEFiling afi in atlasFilings)
				{
					pbc = new PillBoxControl2(afi, xmlDataProvider, ri);
					pbc.Dock = DockStyle.Top;
					pbc.CheckedForBuild = false;
					pbc.BuildCheckChanged += this.pbc_BuildCheckChanged;
					newControls.Add(pbc);
				}
				// List.Sort uses the default comparer, so the display order comes from the
				// comparison that PillBoxControl2 supplies.
				newControls.Sort();
				this.Controls.AddRange(newControls.ToArray());
				
				if (newControls.Count == 0)
				{
					this.Controls.Remove(this.lbNoneSelected);
					this.Controls.Add(this.lbNoData);
				}
				else
				{
					this.Controls.Add(this.watermark);
					this.watermark.SendToBack();
				}
				this.AutoScroll = true;
				this.ResumeLayout();
				this.Visible = true;

				if (newControls.Count > 0)
				{
					this.buildable = true;
					this.ScrollControlIntoView(newControls[newControls.Count - 1]);
				}
			}
			catch (Exception ex)
			{
				throw new Exception("An error occurred during initialization of the file listings.", ex);
			}
			finally
			{
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Has an event-handler signature so it can be attached to a cancel control. It takes
		/// effect only at the next pass of Build's loop.
		/// </summary>
		public void CancelBuild(object sender, EventArgs ea)
		{
			buildCancelled = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the watermark PictureBox, anchored to the bottom right and hidden, and adds it
		/// as the panel's first child.
		/// </summary>
		private void InitializeComponent()
		{
            this.watermark = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize) (this.watermark)).BeginInit();
            this.SuspendLayout();
            // 
            // watermark
            // 
            this.watermark.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.watermark.Location = new System.Drawing.Point(17, 17);
            this.watermark.Name = "watermark";
            this.watermark.Size = new System.Drawing.Size(32, 32);
            this.watermark.TabIndex = 0;
            this.watermark.TabStop = false;
            this.watermark.Visible = false;
            // 
            // PillBoxHolder
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.watermark);
            ((System.ComponentModel.ISupportInitialize) (this.watermark)).EndInit();
            this.ResumeLayout(false);
		}
		
		private bool buildable;
		/// <summary>
		/// Recomputed by pbc_BuildCheckChanged: true when at least one visible pill box is checked.
		/// </summary>
		public bool Buildable
		{
			get {return buildable;}	
		}
		
		#region PillBoxCheckChanged event
		/// <summary>
		/// Receives the holder, the checked state of the box that changed, and whether all or none
		/// of the visible boxes are checked.
		/// </summary>
		public delegate void PillBoxDelegate(PillBoxHolder sender,bool isChecked,bool allChecked,bool allUnchecked);
		private PillBoxDelegate _pillBoxCheckChangedDelegate;
		/// <summary>
		/// Passes through events from the Pill Box Controls.
		/// </summary>
		public event PillBoxDelegate PillBoxCheckChanged
		{
			add{this._pillBoxCheckChangedDelegate += value;}
			remove{this._pillBoxCheckChangedDelegate -= value;}
		}
		/// <summary>
		/// Rescans only the visible pill boxes. If none are visible, both allChecked and
		/// allUnchecked stay true and buildable stays false.
		/// </summary>
		private void pbc_BuildCheckChanged(object sender, EventArgs e)
		{
			PillBoxControl2 pbc = (PillBoxControl2)sender;
			this.buildable = false;
			bool allUncheckedS = true;
			bool allCheckedS = true;
			PillBoxControl2 pbc2;
			
			foreach (Control c in this.Controls)
			{
				if ((c is PillBoxControl2) && (c.Visible))
				{
					pbc2 = (PillBoxControl2)c;
					if (pbc2.CheckedForBuild)
					{
						buildable = true;
						allUncheckedS = false;
					}
					else
					{
						allCheckedS = false;
					}
				}
			}
			if (this._pillBoxCheckChangedDelegate != null)
				this._pillBoxCheckChangedDelegate(this,pbc.CheckedForBuild,allCheckedS,allUncheckedS);
		}
		#endregion
	}
}
