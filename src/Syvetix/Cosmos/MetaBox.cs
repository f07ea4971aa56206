using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace Syvetix.Cosmos
{
    public class MetaBox : System.Windows.Forms.Panel
	{
        /// <summary>
        /// This delegate is called as the event handler when the boxes have changed for their common internal handler.
        /// </summary>
        /// <param name="changed">The IFormBox that was changed.</param>
        /// <param name="oldval">The old value of the box before the change.</param>
        /// <param name="newval">The new value of the box after the change.</param>
        /// <param name="formid">The ID of the form for which this box is a part (usually a business number i.e. "000" or 000001").</param>
        public delegate void BoxChangeEventHandler(IFormBox changed, string oldval, string newval, string formid);

        /// <summary>
        /// This delegate is called on the event that any box has its value altered.
        /// </summary>
        /// <param name="common">Whether or not the box is common</param>
        /// <param name="ea">Additional arguments that might be useful for handling this event.</param>
        public delegate void BoxDirtyEventHandler(bool common, System.EventArgs ea);


        /// <summary>
        /// This event is raised when any value is changed within the contained boxes of this meta pic box.  This 
        /// is not raised when a box Calculates itself as a result of a factor being changed.  If this needs to
        /// be watched because of significance, the write a function to watch all factors.
        /// </summary>
		private event BoxChangeEventHandler boxChangeHandler;

        /// <summary>
        /// This event handler is raised when <u>any</u> value is changed within the contained boxes of this meta
        /// pic box.  This includes a box that was calculated as a result of a factor being changed.
        /// </summary>
		private event BoxDirtyEventHandler boxDirtyHandler;

		#region Event Handling

        /// <summary>
        /// Adds a listener to the event that is raised when the value of any box
        /// contained within this MetaPicBox is changed.
        /// </summary>
        public event BoxChangeEventHandler OnBoxChange
		{
			add
			{
                boxChangeHandler = (BoxChangeEventHandler)System.Delegate.Combine(boxChangeHandler, value);
			}
			remove
			{
                boxChangeHandler = (BoxChangeEventHandler)System.Delegate.Remove(boxChangeHandler, value);
            }
		}

        /// <summary>
        /// Adds a listener to the event that is raised when the value of any box
        /// contained within this MetaPicBox is changed.
        /// </summary>
		public event BoxDirtyEventHandler OnBoxDirty
		{
			add
			{
                boxDirtyHandler = (BoxDirtyEventHandler)System.Delegate.Combine(boxDirtyHandler, value);
			}
			remove
			{
                boxDirtyHandler = (BoxDirtyEventHandler)System.Delegate.Remove(boxDirtyHandler, value);
			}
		}

        /// <summary>
        /// Use this method to listen for changes within the form that have made the error status of a box changed within the form.
        /// </summary>
        /// <param name="ifb"></param>
        /// <param name="inerror"></param>
        public void ErrorStatusChanged(IFormBox ifb, bool inerror)
        {
            if (errorStatusHandler != null)
                errorStatusHandler(ifb, inerror);
        }

        /// <summary>
        /// An event delegate for the OnErrorStatusChanged event.
        /// </summary>
        /// <param name="box">The Form Box that was changed.</param>
        /// <param name="inerror">Whether or not this field is currenty considered to be in error.</param>
        public delegate void ErrorStatusChangedHandler(IFormBox box, bool inerror);

        /// <summary>
        /// Event used to watch for changes in the error status of a form.
        /// </summary>
        private event ErrorStatusChangedHandler errorStatusHandler;

        /// <summary>
        /// Adds a listener to the event that detects when a box has it's error status changed within this Meta Box
        /// </summary>
        public event ErrorStatusChangedHandler OnErrorStatusChanged
        {
            add
            {
                errorStatusHandler = (ErrorStatusChangedHandler)System.Delegate.Combine(errorStatusHandler, value);
            }
            remove
            {
                errorStatusHandler = (ErrorStatusChangedHandler)System.Delegate.Remove(errorStatusHandler, value);
            }
        }

        /// <summary>
        /// Event Handler used to alert listeners that the MetaPicBox has been recalculated, usually as a result of a recalculation
        /// caused by a factor change.
        /// </summary>
        /// <remarks>
        /// Although a form might be marked as dirty immediately after a factor change, the factor change must still raise this event if 
        /// necessary to kick off other listeners that might need to know that there may have been a change in a form elsewhere such as
        /// a total value.  For example a factor, such as the Copy Propagate flag, changed a bunch of check boxes throughout the form.  
        /// This would mark the form as dirty, but also raise a Recalculate event because the listener might be trying to keep a grand total 
        /// on a 1040 as it is changed.
        /// </remarks>
        public delegate void RecalculateEventHandler();

        /// <summary>
        /// Event used internally to kick off when the recalculations of the form are done.
        /// </summary>
        private event RecalculateEventHandler recalculateHandler;
        
        /// <summary>
        /// Adds a listener to the event that is raised when the form recalculation are complete.
        /// </summary>
        public event RecalculateEventHandler AfterRecalculate
        {
            add
            {
                recalculateHandler = (RecalculateEventHandler)System.Delegate.Combine(recalculateHandler, value);
            }
            remove
            {
                recalculateHandler = (RecalculateEventHandler)System.Delegate.Remove(recalculateHandler, value);
            }
        }

		#endregion

        /// <summary>
        /// Specifies whether this MetaBox is ReadOnly or Read/Write.  The default is Read/Write.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
            }
        }
        bool readOnly = false;


        public bool PrintFormData
        {
            get
            {
                return printFormData;
            }
            set
            {
                printFormData = value;
            }
        }
        bool printFormData = false;

        public bool PrintFormImage
        {
            get
            {
                return printFormImage;
            }
            set
            {
                printFormImage = value;
            }
        }
        bool printFormImage = false;

        public ViewStyles ViewStyle
        {
            get
            {
                return viewstyle;
            }
            set
            {
                // The picture box is hidden and the change counting is switched off while dock and
                // size mode change. The resize relocations that follow are then not counted as
                // edits. The earlier setting is restored afterwards, not simply set to true.
                pb.Visible = false;
                pb.SuspendLayout();
                bool changes = countchanges;
                countchanges = false;

                viewstyle = value;

                if (viewstyle == ViewStyles.Zoomed)
                {
                    pb.Dock = DockStyle.None;
                    pb.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else if (viewstyle == ViewStyles.Fit)
                {
                    pb.Dock = DockStyle.Fill;
                    pb.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                else if (viewstyle == ViewStyles.Metrical)
                {
                    pb.Dock = DockStyle.None;
                    pb.SizeMode = PictureBoxSizeMode.AutoSize;
                }
                else
                    throw new System.NotImplementedException("This viewstyle is not implemented.");

                countchanges = changes;
                pb.ResumeLayout();
                pb.Visible = true;
            }
        }
        ViewStyles viewstyle = ViewStyles.Metrical;

        public bool AllowScroll
        {
            get
            {
                return allowscroll;
            }
            set
            {
                allowscroll = value;
            }
        }
        bool allowscroll = false;

        public float Zoom
        {
            get
            {
                return zoom;
            }
            set
            {
                zoom = value;
                // A value above 50 is taken as a percentage. 150 becomes 1.5, while 1.5 is used as
                // given.
                if (zoom > 50)
                    zoom /= 100;

                // Zoomed sets Dock to None, which the explicit Size below needs in order to take
                // effect.
                ViewStyle = ViewStyles.Zoomed;
                pb.SizeMode = PictureBoxSizeMode.StretchImage;
                // The display size is the natural size times the zoom. For example, 816x1056 at
                // 1.5 gives 1224x1584.
                int oheight = (int)(origsize.Height * zoom);
                int owidth = (int)(origsize.Width * zoom);
                pb.Size = new Size(owidth, oheight);
                // Centres the page across the panel. A page wider than the panel is pinned 15
                // pixels from the left, and the top is always at 15, which leaves room for the
                // shadows.
                int x = (this.Width - pb.Width) / 2;
                if (x < 0)
                    x = 15;
                pb.Location = new Point(x, 15);
                RedoShadows();

            }
        }
        float zoom = 1;

        /// <summary>
        /// The natural size of the loaded meta file at 100% zoom.
        /// </summary>
        private Size origsize;

        /// <summary>
        /// The currently loaded meta file.
        /// </summary>
        private Metafile mf;

        /// <summary>
        /// Cache of text boxes that are reused when the form is rendered.
        /// </summary>
        private FTCache ftc;

        /// <summary>
        /// Cache of check boxes that are reused when the form is rendered.
        /// </summary>
        private FCCache fcc;

        /// <summary>
        /// The file name of the meta file that was loaded last.
        /// </summary>
        private string lastloadedfilename;

        private string metadir = "";

        private bool countchanges = true;

        /// <summary>
        /// Sent when some value is changed in the meta pic box.  Changed occurs whether the value was changed by code or directly by
        /// the user.
        /// </summary>
        /// <param name="sender">The IFormBox that was changed (usually not used.)</param>
        /// <param name="oldval">The old value of the box.</param>
        /// <param name="newval">The new Value of the box.</param>
        public void SomeValueChanged(IFormBox sender, string oldval, string newval)
        {
            // The group value set by SetGroupVar is passed as the form ID.
            if (boxChangeHandler != null)
                boxChangeHandler(sender, oldval, newval, groupvar);
        }

        /// <summary>
        /// Something changed occurs when some UI control sends a Change Event like a text change or checkbox change.
        /// This may occur when the value has either been altered by the user or through code.  The differentiation
        /// occurs by the user being required to leave the box before the data is counted as "changed".  Additionally,
        /// the events this triggers must be suppressed while setting values through code.
        /// </summary>
        /// <param name="sender">The Ui Control raising the event.</param>
        /// <param name="ea">EventArgs, not currently used. (Provided to comply to the .NET event pattern.)</param>
        public void SomethingChanged(object sender, System.EventArgs ea)
        {
            // Cleared while code moves or resizes boxes, so those changes are not recorded as
            // edits.
            if (!countchanges)
                return;
            // Boxes held in the reuse cache have no parent, so their changes never mark the form
            // dirty.
            if ((boxDirtyHandler != null) && (((IFormBox)sender).AsControl.Parent != null))
                boxDirtyHandler(true, null);

            IFormBox ifb = (IFormBox)sender;
            BoxInfo bi = null;
            if (ifb.Common)
                bi = (BoxInfo)commonhash[ifb.Name];
            else
                bi = (BoxInfo)formshash[ifb.Name];
            // A box that is in neither hash is not tracked, so nothing is stored for it.
            if (bi == null)
                return;

            // The current text is copied into the BoxInfo. Printing reads values from there, not
            // from the controls.
            bi.val = ifb.GetValue().ToString();
        }

        public Metafile MF
        {
            get
            {
                return mf;
            }
        }

        #region Meta Box Data Store
        /// <summary>
        /// Hash that contains the BoxInfo that has been generated for any common boxes
        /// </summary>
        private Hashtable commonhash = new Hashtable();
        /// <summary>
        /// Hash that contains the BoxInfo that has been generated for any form (instance of 
        /// a common box) boxes. 
        /// </summary>
        private Hashtable formshash = new Hashtable();
        /// <summary>
        /// Cache for the Meta Files that may need to be called multiple times within a  session.
        /// </summary>
        private Hashtable metacache = new Hashtable();
        /// <summary>
        /// Cache for the file names of the Meta Files that are known through the known meta caching process.
        /// </summary>
        private Hashtable knownmetas = new Hashtable();
        /// <summary>
        /// List of the boxes that have dirty boxes in this pic box.  If this gets to be more then a certain leve
        /// the dirty flag should be raised and set to false until the next save, but the count should still be kept.
        /// </summary>
        private ArrayList dirtycom = new ArrayList();
        /// <summary>
        /// Hash used to cache formboxes associated with a mapping group.  These formboxes will be checked for whether
        /// they are already mapped and if they are not they will be orient to the first field to follow the mapping 
        /// group.
        /// </summary>
        Hashtable comboxes = new Hashtable();
        /// <summary>
        /// Hash used to cache factor boxes for looking up when something changes.
        /// </summary>
        Hashtable factorhash = new Hashtable();
        /// <summary>
        /// Hash used to cache boxes that have equations, for looking up when something changes.
        /// </summary>
        Hashtable eqnhash = new Hashtable();
        #endregion

        /// <summary>
        /// Container for the components used within this control.  Currently not used.
        /// </summary>
		private System.ComponentModel.Container components;
        /// <summary>
        /// The actual picture box that contains the meta file for this meta pic box.
        /// </summary>
        private System.Windows.Forms.PictureBox pb;
        /// <summary>
        /// Thus shadow label is used to give the appearance of a shadow on the right side of the picture box.
        /// </summary>
        private System.Windows.Forms.Label shadowr;
        /// <summary>
        /// Thus shadow label is used to give the appearance of a shadow on the bottom of the picture box.
        /// </summary>
        private System.Windows.Forms.Label shadowb;
        /// <summary>
        /// Thus shadow label is used to give the appearance of a shadow on the left of the picture box.
        /// </summary>
        private System.Windows.Forms.Label shadowl;
        /// <summary>
        /// Thus shadow label is used to give the appearance of a shadow on the top of the picture box.
        /// </summary>
        private System.Windows.Forms.Label shadowt;

        /// <summary>
        /// Tool tip used to allow a form box to have a "normal" tool tip.
        /// </summary>
		System.Windows.Forms.ToolTip tt = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Tool tip used to allow a form box to have an error tool tip.
        /// </summary>
        System.Windows.Forms.ToolTip tt2 = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Hash that caches the factor info on a group of factors that are not yet associated with a form box; i.e. factors
        /// copied from the Factor Dialog.
        /// </summary>
        Hashtable UnusedFactors = new Hashtable();

        /// <summary>
        /// The default constructor – creates a Meta Pic box that’s empty.
        /// </summary>
        public MetaBox()
        {
            //Create the caches for the text and check boxes.
            ftc = new FTCache();
            fcc = new FCCache();

            //Create Picture Box
            pb = new PictureBox();
            pb.BorderStyle = BorderStyle.None;
            //Create shadows.
            shadowr = new Label();
            shadowb = new Label();
            shadowl = new Label();
            shadowt = new Label();
            shadowl.Width = 1;
            shadowt.Height = 1;
            shadowl.BackColor = Color.Black;
            shadowt.BackColor = Color.Black;
            shadowr.BackColor = Color.Black;
            shadowb.BackColor = Color.Black;
            shadowr.Width = 3;
            shadowb.Height = 2;
            //Add shadows.
            this.Controls.Add(shadowr);
            this.Controls.Add(shadowb);
            this.Controls.Add(shadowl);
            this.Controls.Add(shadowt);

            //Set defaults for Picture Box.
            pb.BackColor = Color.White;
            this.BackColor = Color.Gray;
            //Add PB.
            this.Controls.Add(pb);

            // Fills the panel until a view style is set.
            pb.Dock = DockStyle.Fill;
            this.AutoScroll = true;

            this.ResizeRedraw = true;

            //Add Mouse Wheel handler.
            MouseWheel += new MouseEventHandler(WheelMoved);
            this.Resize += new EventHandler(metaresized);
            pb.Resize += new EventHandler(PBResized);

            // Default folder for the encrypted metafile cache that GetImage reads and writes.
            metadir = Application.StartupPath + "\\MetaFiles";
        }

        /// <summary>
        /// This constructor loads a Meta Pic box based on a specified meta file and renders it using the specified form boxes.
        /// </summary>
        /// <param name="filename">The name of the meta file to create the initial box from.</param>
        public MetaBox(string filename, string metadir)
            : this()
        {
            this.LoadMeta(filename, metadir);
        }

        public Image GetImage(string filename)
        {
            // Memory cache first, then the encrypted copy on disk, then the web service.
            if (metacache.Contains(filename))
                return (Metafile)metacache[filename];

            string lcfn = metadir + "\\" + filename;
            byte[] filedata;
            MemoryStream ms;
            Image i;
            // The disk copy is stored encrypted and has to be decrypted before GDI+ can read it.
            if (File.Exists(lcfn))
            {
                filedata = SyveTix.Utils.DecryptToBytes(lcfn, "META_FILE_KEY");
                ms = new MemoryStream(filedata);
                i = Image.FromStream(ms);
                metacache.Add(filename, i);
                return i;
            }
            MetaPicBox.com.syvetix.www1.MagNETService dms = new MetaPicBox.com.syvetix.www1.MagNETService();
            filedata = (byte[])dms.GetFormMetaFile(filename, "META_FILE_KEY");
            // A null reply means the service has no form by that name.
            if (filedata == null)
                throw new Exception("Can not load the " + Path.GetFileNameWithoutExtension(filename) + " form because no such form exists.");
            ms = new MemoryStream(filedata);
            mf = (Metafile)Image.FromStream(ms);
            ms.Close();
            // What is written to disk is the encrypted form of the downloaded bytes, matching what
            // the disk branch above decrypts.
            byte[] ebytes = SyveTix.Utils.EncryptBytes(filedata, "META_FILE_KEY");
            // A failed disk write is ignored. The image is still cached in memory for this session
            // and fetched again in a later one.
            try
            {
                string dirname = Path.GetDirectoryName(lcfn);
                Directory.CreateDirectory(dirname);
                FileStream fswr = new FileStream(lcfn, FileMode.Create);
                fswr.Write(ebytes, 0, ebytes.Length);
                fswr.Close();
            }
            catch { }
            // Cached under the plain file name, so a later call with the same name skips disk and
            // network.
            metacache.Add(filename,mf);
            return mf;
        }
        
        /// <summary>
        /// This method loads a new meta file.  This method should be called after all Form Box Infos have been set via
        /// the render using method so that the forms are available to be correctly set.  Also the exisiting caches
        /// are cleared and re-created as appropriate.
        /// </summary>
        /// <param name="filename">The filename for the desired meta file.</param>
        void LoadMeta(string filename, string metadir)
        {
            this.metadir = metadir;
            // 100 is read as a percentage by the Zoom setter, so the form loads at natural size.
            LoadMeta(filename, 100);
        }

        public void VisitAll()
        {
            // Focusing each box in turn gives Leave handlers, such as OnFormatLeft, a chance to
            // run on every box.
            foreach (IFormBox ifb in pb.Controls)
            {
                ifb.AsControl.Focus();
            }
        }

        /// <summary>
        /// This method loads a new meta file.  This method should be called after all Form Box Infos have been set via
        /// the render using method so that the forms are available to be correctly set.  Also the exisiting caches
        /// are cleared and re-created as appropriate.
        /// </summary>
        /// <param name="filename">The filename for the desired meta file.</param>
        /// <param name="zoom">The specified zoom level in decimal form. i.e. 1f --> 100 % (The same as the natural size of meta pic box).</param>
        public void LoadMeta(string filename, float zoom)
        {
            //Do not reload a form that is already loaded and just set the zoom as appropriate.
            if (lastloadedfilename == filename)
            {
                // A request for the form already shown only changes the zoom. The image and boxes
                // are kept.
                if (Zoom != zoom)
                    Zoom = zoom;
                return;
            }

            try
            {
                mf = (Metafile)GetImage(filename);
            }
            catch (System.Exception e)
            {
                throw new System.Exception("Error while loading image for form.", e);
            }

            pb.Image = mf;

            // The natural size is the image size scaled from the metafile's resolution to the
            // screen's. A 2550-pixel-wide image at 300 dpi on a 96 dpi screen gives 2550 / (300 /
            // 96) = 816 pixels.
            Graphics grfx = this.CreateGraphics();
            double vvr = mf.VerticalResolution;
            double vhr = grfx.DpiY;
            double hvr = mf.HorizontalResolution;
            double hhr = grfx.DpiX;
            double verdif = vvr / vhr;
            double hordif = hvr / hhr;
            int height = (int)((double)pb.Image.Height / verdif);
            int width = (int)((double)pb.Image.Width / hordif);

            origsize = new Size(width, height);
            // Applies the zoom to the new natural size and lays out the boxes and shadows.
            Zoom = zoom;
            grfx.Dispose();
            // Set only after the image loads, so a failed load is tried again on the next call
            // with the same name.
            lastloadedfilename = filename;
        }

        /// <summary>
        /// This method caches a metafile but does not render it or do any other intializations among the form.
        /// </summary>
        /// <param name="filename">The filename to cache.</param>
        public void CacheMeta(string filename)
        {
            GetImage(filename);
        }

        /// <summary>
        /// This method caches a metafile only if it has not been cached since being created or being
        /// reset using the "ClearKnown" method. But, it does cache it to a list that is accessible through
        /// the "Known" method.
        /// </summary>
        /// <remarks>This method is useful when determine if valid forms exist or not later within a more
        /// tightly managed user interface where steps exists according to what is known about forms to
        /// continue forward.  Resetting the known list should only happen when there is teardown on the
        /// UI that identifies what can be possibly known.</remarks>
        /// <param name="filename">The filename to cache if it is not already known.</param>
        public void CacheMetaIfNew(string filename)
        {
            // The name is recorded only after caching succeeds, so a form that fails to load is
            // attempted again next time.
            if (!knownmetas.Contains(filename))
            {
                this.CacheMeta(filename);
                knownmetas.Add(filename, true);
            }
        }

        /// <summary>
        /// Sent as the form ID with every change event. It also prefixes the keys in UnusedFactors.
        /// </summary>
        string groupvar = "";
        public void SetGroupVar(string var)
        {
            this.groupvar = var;
        }



        /// <summary>
        /// Recalculates every equation box in repeated passes until one full pass changes no value.
        /// Chains where one formula feeds another then settle whatever order the hashtable yields.
        /// The counter starts at 1 only so the first pass runs, and a box whose calculation throws
        /// still counts as changed if its value moved.
        /// </summary>
        public void ResolveAll()
        {
            int i = 1;
            while (i > 0)
            {
                i = 0;


                foreach (IFormBox ifb in eqnhash.Values)
                {
                    string oldval = (string)ifb.GetValue();
                    try
                    {
                        ifb.Recalculate(factorhash, this.UnusedFactors, this.groupvar);
                    }
                    catch (System.Exception e)
                    {
                        ifb.SetError(ifb.FName + " could not be calculated on load because. (" + e.Message + ")");
                    }
                    string newval = (string)ifb.GetValue();
                    if (oldval != newval)
                        i++;
                }
            }
        }
       
        /// <summary>
        /// Removes all of the boxes from the MetaPic Box and reinitializes the data that is used to track
        /// the boxes in the MetaPic Box.
        /// </summary>
        public void ClearBoxes()
        {
            eqnhash.Clear();
            factorhash.Clear();
            if (pb != null)
                pb.Controls.Clear();
            comboxes.Clear();
            commonhash.Clear();
            formshash.Clear();
            // The caches are reset rather than emptied, so their boxes can be handed out again for
            // the next form.
            ftc.Reset();
            fcc.Reset();
            // A full collection is forced on every sixth clear, when the counter has reached 5.
            if (colcount == 5)
            {
                System.GC.Collect();
                colcount = 0;
            }
            else
            {
                colcount++;
            }
        }

        int colcount = 0;

        public void RelocateAll()
        {
            this.SuspendLayout();
            // The previous setting is kept and restored, so a caller that has already suppressed
            // counting stays suppressed.
            bool cc = countchanges;
            countchanges = false;
            foreach (IFormBox ifb in pb.Controls)
            {
                Control c = ifb.AsControl;
                // While disabled, the box's change handlers (mapping, formatting) ignore the text
                // changes that relocation causes.
                c.Enabled = false;
                ifb.RelocateSelf();
                c.Enabled = true;
            }
            this.ResumeLayout();
            countchanges = cc;
        }

        public System.DateTime t1, t2, t3, t4, t5;

        public void AddBoxInfos(BoxInfo[] commonbis, BoxInfo[] formbis)
        {
            t2 = DateTime.Now;
            ArrayList al = new ArrayList();

            IFormBox ifb = null;
            foreach (BoxInfo bi in commonbis)
            {
                ifb = GetFormBoxFromBoxInfo(bi, true, this.readOnly);
                if (ifb == null)
                    continue;
                // Hashtable.Add throws on a name already present, so box names must be unique
                // within the common set and within the form set.
                commonhash.Add(ifb.Name, bi);
                al.Add(ifb);
            }
            foreach (BoxInfo bi in formbis)
            {
                ifb = GetFormBoxFromBoxInfo(bi, false, this.readOnly);
                if (ifb == null)
                    continue;
                formshash.Add(ifb.Name, bi);
                al.Add(ifb);
            }
            t3 = DateTime.Now;
            // All boxes are added to the picture box in one batch. Equations are resolved only
            // after that.
            AddFormBoxRange(al);
            t4 = DateTime.Now;
            this.ResolveAll();
        }

        /// <summary>
        /// The sizes passed to the boxes come from the loaded metafile and the picture box, so
        /// boxes are placed against whatever form is loaded.
        /// </summary>
        IFormBox GetFormBoxFromBoxInfo(BoxInfo bi, bool common, bool GlobalReadOnly)
        {
            IFormBox ifb = null;

            bool isCheck = false;

            if (bi.type == "Text")
            {
                // Boxes come from a reuse cache and may still carry this handler from an earlier
                // form. Removing it before init keeps the initial value from counting as an edit.
                // Adding it again below then leaves exactly one subscription.
                ifb = (IFormBox)ftc.GetNext();
                ((FormTextBox)ifb).TextChanged -= new EventHandler(this.SomethingChanged);
                FormTextBox ftb = (FormTextBox)ifb;
                ftb.InitFormTextBox(bi, common, origsize, pb.Size, GlobalReadOnly);
            }
            else if (bi.type == "Check")
            {
                ifb = (IFormBox)(FormCheckBox)fcc.GetNext();
                ((FormCheckBox)ifb).CheckedChanged -= new EventHandler(this.SomethingChanged);
                ((FormCheckBox)ifb).InitFormCheckBox(bi, common, origsize, pb.Size, GlobalReadOnly);
                isCheck = true;
            }
            else
            {
                MessageBox.Show("A box called " + bi.boxid + " was found with an invalid type.  The type was " + bi.type + ".  It will not be loaded.  Please contact support and report this error.", "Can not render form", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // A box of unknown type is reported and skipped. AddBoxInfos leaves it out of both
                // hashes.
                return null;
            }

            // These handlers run in the order they are added. SomethingChanged comes first, so the
            // BoxInfo value is stored before MappedChanged or OnFactorChange react to the same
            // change.
            if (isCheck)
                ((FormCheckBox)ifb).CheckedChanged += new EventHandler(this.SomethingChanged);
            else
                ((Control)ifb).TextChanged += new EventHandler(this.SomethingChanged);
            ifb.NewValueSet -= new NewValueSetDelegate(this.SomeValueChanged);
            ifb.NewValueSet += new NewValueSetDelegate(this.SomeValueChanged);
            if (isCheck)
            {
                ((FormCheckBox)ifb).CheckedChanged -= new EventHandler(this.MappedChanged);
                ((FormCheckBox)ifb).CheckedChanged -= new EventHandler(this.OnFactorChange);
            }
            else
            {
                ((Control)ifb).TextChanged -= new EventHandler(this.MappedChanged);
                ((Control)ifb).TextChanged -= new EventHandler(this.OnFactorChange);
            }
            ifb.AsControl.Leave -= new EventHandler(this.OnFormatLeft);
            ifb.AsControl.MouseWheel -= new MouseEventHandler(this.OnBoxWheel);
            ifb.AsControl.MouseEnter -= new EventHandler(this.MouseIn);
            ifb.AsControl.MouseLeave -= new EventHandler(this.MouseOut);

            // Boxes that share a Mapped name form a group. An edit to one is copied to the others
            // by MappedChanged.
            if ((ifb.Mapped != null) && (ifb.Mapped != string.Empty))
            {
                if (this.comboxes[ifb.Mapped] == null)
                    this.comboxes[ifb.Mapped] = new ArrayList();
                ((ArrayList)comboxes[ifb.Mapped]).Add(ifb);
                if (isCheck)
                    ((FormCheckBox)ifb).CheckedChanged += new EventHandler(this.MappedChanged);
                else
                    ((Control)ifb).TextChanged += new EventHandler(this.MappedChanged);
            }


            // Boxes with an equation are the ones that ResolveAll and OnFactorChange recalculate.
            if (ifb.Eqn != null)
                eqnhash.Add(ifb.Name, ifb);

            // Existing values are formatted when loaded. If formatting fails, the box is marked
            // with an error and loading continues.
            if (ifb.Format != null)
            {
                ifb.AsControl.Leave += new EventHandler(this.OnFormatLeft);
                try
                {
                    ifb.SetValue(FormBoxUtils.ApplyFormat(ifb.Format, (string)ifb.GetValue()));
                }
                catch(System.Exception)
                {
                    ifb.SetError("Could not format the box " + ifb.FName + ".  This box is intended to be formatted as a " + ifb.Format);
                }
            }

            tt.SetToolTip(ifb.AsControl, ifb.Desc);
            ifb.AsControl.TabIndex = bi.torder;

            // Only boxes with a target list take part in factor recalculation.
            if (ifb.TargetList != null)
            {
                //The factor eventing is only registered here so it does not collide with the map eventing.
                factorhash.Add(ifb.Name, ifb);
                if (isCheck)
                    ((CheckBox)ifb.AsControl).CheckedChanged += new EventHandler(this.OnFactorChange);
                else
                    ifb.AsControl.TextChanged += new EventHandler(this.OnFactorChange);
            }

            // Every box records its value under the group and its name, for example "000~L1" for
            // group "000" and box "L1". Recalculations read factors from here when the factor box
            // is not on this form.
            UnusedFactors[groupvar + "~" + ifb.Name] = ifb.GetValue();

            ifb.AsControl.MouseWheel += new MouseEventHandler(this.OnBoxWheel);
            ifb.AsControl.MouseEnter += new EventHandler(this.MouseIn);
            ifb.AsControl.MouseLeave += new EventHandler(this.MouseOut);
            
            return ifb;
        }

        void AddFormBoxRange(ArrayList ifbs)
        {
            pb.Controls.AddRange((Control[])ifbs.ToArray(typeof(Control)));
        }

        public void DataFieldColorChanged()
        {
            foreach (IFormBox ifb in pb.Controls)
            {
                ifb.ReColor();
            }
        }

        public void MouseIn(object sender, System.EventArgs ea)
        {
            // While a box has an error, its error text shows at once and replaces the normal
            // tooltip.
            IFormBox ifb = (IFormBox)sender;
            string error = ifb.Error;
            if (error != null)
            {
                tt2.Active = true;
                tt2.InitialDelay = 0;
                tt2.SetToolTip(ifb.AsControl, error);
                tt.Active = false;
            }
            else
            {
                tt2.Active = false;
                tt.Active = true;
            }
        }

        public void MouseOut(object sender, System.EventArgs ea)
        {
            IFormBox ifb = (IFormBox)sender;
            string error = ifb.Error;
            // The normal tooltip is re-enabled only when the box has no error.
            if (error == null)
            {
                tt.Active = true;
            }
        }

        public void PBResized(object sender, System.EventArgs ea)
        {
            RelocateAll();
        }

        public void metaresized(object sender, System.EventArgs ea)
        {
            // Same centring rule as Zoom: a page wider than the panel is pinned at x = 15.
            int x = (this.Width - pb.Width) / 2;
            if (x < 0) 
                x = 15;
            pb.Location = new Point(x, 15);
            RedoShadows();
        }

        public void RedoShadows()
        {
            shadowb.Width = pb.Width;
            // The right and bottom shadows are offset 2 pixels so they read as a drop shadow. The
            // top and left ones are 1-pixel lines just outside the page.
            shadowb.Location = new Point(pb.Location.X + 2, pb.Location.Y + pb.Size.Height + 1);
            shadowr.Height = pb.Height + 1;
            shadowr.Location = new Point(pb.Location.X + pb.Size.Width + 1, pb.Location.Y + 2);
            shadowt.Width = pb.Width + 1;
            shadowt.Location = new Point(pb.Left - 1, pb.Top - 1);
            shadowl.Height = pb.Height + 1;
            shadowl.Location = new Point(pb.Left - 1, pb.Top - 1);
        }

        public void OnBoxWheel(object sender, MouseEventArgs mea) 
        {
        }

        public void OnFactorChange(object sender, System.EventArgs ea)
        {                                     
            IFormBox ifb = (IFormBox)sender;
            bool focused = ifb.AsControl.Focused;
            // Boxes waiting in the reuse cache have no parent and are ignored.
            if (ifb.AsControl.Parent == null)
                return;
            if (ifb.TargetList == null)
                return;


            ifb.AsControl.Parent.SuspendLayout();

            SetFormEnabled(false);

            foreach (string s in ifb.TargetList)
            {


                // Targets are looked up among this form's equation boxes. If a target is not here,
                // the factor's value is recorded under group~name instead.
                IFormBox targetbox = (IFormBox)eqnhash[s];
                if (targetbox == null)
                {
                    this.UnusedFactors[this.groupvar + "~" + ifb.Name] = ifb.GetValue();
                    continue;
                }

                try
                {
                    targetbox.Recalculate(this.factorhash, this.UnusedFactors, this.groupvar);
                }
                catch (System.Exception e)
                {
                    // A failed target is marked with an error, and the remaining targets are still
                    // calculated.
                    targetbox.SetError("Could not calculate the value for box " + targetbox.FName + ": " + e.Message);
                }

                
            }

            // Raised once after all targets, so listeners keeping totals see every recalculated
            // value together.
            if (recalculateHandler != null)
                recalculateHandler();


            ifb.AsControl.Parent.ResumeLayout();
            SetFormEnabled(true);


            // Focus is given back to the factor box if it had it when the change began.
            if (focused)
                ifb.AsControl.Focus();
        }

        private void SetFormEnabled(bool setVal)
        {
            IFormBox ifb;
            foreach (Control c in pb.Controls)
            {
                ifb = c as IFormBox;
                if (ifb != null)
                    ifb.AsControl.Enabled = setVal;
            }
        }

        public void OnFormatLeft(object sender, System.EventArgs ea)
        {
            IFormBox ifb = (IFormBox)sender;
            // A disabled box is being changed by code, not left by the user.
            if (!ifb.AsControl.Enabled)
                return;
            if (ifb.Format == null)
                return;

            try
            {
                if (ifb.AsControl.Parent == null)
                {
                    return;
                }

                ifb.AsControl.Parent.SuspendLayout();
                // Disabling the box means MappedChanged ignores the text change from the
                // reformatted value.
                ifb.AsControl.Enabled = false;
            }
            catch(System.Exception e)
            {
                e.ToString();
            }

            try
            {
                ifb.SetValue(FormBoxUtils.ApplyFormat(ifb.Format, (string)ifb.GetValue()));
            }
            catch (System.Exception e0)
            {
                e0.ToString();
                // The error text is chosen from the exception: a message containing "positive"
                // means a negative amount was entered.
                if (e0.Message.IndexOf("positive") != -1)
                    ifb.SetError(ifb.FName + " can not contain negative amounts.");
                else if (ifb.Format == "Currency")
                    ifb.SetError("You must enter a valid money amount for " + ifb.FName + ".");
                else
                    ifb.SetError("Could not format box " + ifb.FName + ".  This box should be formatted as '" + ifb.Format + "'.");
            }

            ifb.AsControl.Parent.ResumeLayout();
            ifb.AsControl.Enabled = true;
        }

        //This event handler is somewhat dangerous because it's registered as the general
        //event handler on map based boxes.  If code is sets off a mappedchange event,
        //there could be an infinite loop if not handled properly.
        public void MappedChanged(object sender, System.EventArgs ea)
        {
            IFormBox ifb = (IFormBox)sender;
            // A disabled box is being set by code (a mapping peer, a relocation or a reformat), so
            // returning here keeps that change from spreading again.
            if (!ifb.AsControl.Enabled)
                return;

            if (ifb.AsControl.Parent == null)
                return;

            ArrayList al = (ArrayList)comboxes[ifb.Mapped];
            // A group of one has no peers to copy to.
            if (al.Count == 1)
                return;

            try
            {
                ((Control)sender).Parent.SuspendLayout();
                foreach (IFormBox ifb0 in al)
                {
                    if (ifb0 == ifb)
                        continue;
                    if (ifb.GetValue() != ifb0.GetValue())
                    {
                        try
                        {
                            // The peer is disabled before its value is set, so its own
                            // MappedChanged sees Enabled false and returns at once. This is what
                            // stops two mapped boxes from updating each other without end.
                            ifb0.AsControl.Enabled = false;
                            ifb0.SetValue(ifb.GetValue());
                            // A successful copy clears any earlier error on the peer. A failed
                            // copy marks the peer instead of stopping the other peers.
                            ifb0.ClearError();
                        }
                        catch(System.Exception e)
                        {
                            e.ToString();
                            ifb0.SetError("This field could not be changed because of an error with the field it was mapped to (" + ifb.FName + ")");
                        }
                        finally
                        {
                            // Runs even when SetValue throws, so a peer is never left disabled.
                            ifb0.AsControl.Enabled = true;
                        }
                    }
                }
                ((Control)sender).Parent.ResumeLayout();
            }
            catch (System.Exception e0)
            {
                MessageBox.Show("An error occured while orienting the data on the the form.  All data may not be appropriately placed.  More information: " + e0.Message);
            }
            // Focus goes back to the box the user edited.
            ifb.AsControl.Focus();
        }

        public void WheelMoved(object sender, MouseEventArgs mea)
        {
        }

        protected override void OnMouseWheel(MouseEventArgs mea)
        {
            mea.ToString();
        }

        public void PBClick(object sender, MouseEventArgs ea)
        {
            MessageBox.Show(pb.PointToClient(Cursor.Position).ToString());
        }
        
        #region Printing code (very messy right now);

        private System.Drawing.Printing.PrintDocument prndoc;
        private bool printMF;
        private bool printBoxes;

        public void PrintMPB()
        {
            PrintMPB(null, true, true);
        }

        public void PrintMPB(System.Windows.Forms.PrintDialog printDialog, bool printMF, bool printBoxes)
        {
            this.printMF = printMF;
            this.printBoxes = printBoxes;

            // A dialog supplied by the caller must already carry the document to print.
            if ((printDialog != null) && (printDialog.Document == null))
                throw new System.Exception("You must specify a print document within the print dialog.");

            // Without a dialog from the caller, a one-page document is created and the user is
            // asked first. Cancelling prints nothing.
            if (printDialog == null)
            {
                prndoc = new System.Drawing.Printing.PrintDocument();
                prndoc.PrinterSettings.FromPage = 1;
                prndoc.PrinterSettings.ToPage = 1;
                prndoc.DocumentName = "Your Forms";

                System.Windows.Forms.PrintDialog pdg = new System.Windows.Forms.PrintDialog();
                pdg.Document = prndoc;
                if (pdg.ShowDialog() != DialogResult.OK)
                    return;
            }
            else
            {
                prndoc = printDialog.Document;
            }
            // Margins are in hundredths of an inch: a quarter inch on three sides and half an inch
            // at the bottom.
            prndoc.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 50);
            
            prndoc.PrintController = new PrintControllerWithStatusDialog(new System.Drawing.Printing.StandardPrintController(), "Rendering Form");
           
            prndoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
            try
            {
                prndoc.Print();
            }
            catch (System.Exception e)
            {
                e.ToString();
                MessageBox.Show("There was an error while printing: " + e.Message, "Print Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void OnPrintPage(object o, System.Drawing.Printing.PrintPageEventArgs ppea)
        {
            Image img = GetImage(this.lastloadedfilename);
            Graphics grfx = ppea.Graphics;
            PrinterBounds pbnds = new PrinterBounds(ppea);
            
            // The area starts at the margin corner corrected for the printer's hard margin and
            // keeps the margin-bounds size. All box positions are scaled against it.
            Rectangle r = new Rectangle(pbnds.Bounds.Left, pbnds.Bounds.Top, ppea.MarginBounds.Width, ppea.MarginBounds.Height);
            if (printMF)
            {
                grfx.DrawImage(img, r);
            }
            // Values are printed from the BoxInfo store that SomethingChanged keeps up to date.
            if (printBoxes)
            {
                foreach (BoxInfo bi in commonhash.Values)
                {
                    RenderBI(grfx, r, bi);
                }
                foreach (BoxInfo bi in formshash.Values)
                {
                    RenderBI(grfx, r, bi);
                }
            }

            // A form always prints as a single page.
            ppea.HasMorePages = false;
        }

        private void RenderBI(Graphics grfx, Rectangle rect, BoxInfo bi)
        {
            if (bi.val == null) 
                return;
            Point pt = new Point(0, 0);
            string val = bi.val;
            try
            {

                // If the value cannot be formatted, the raw stored text is printed.
                val = FormBoxUtils.ApplyFormat(bi.format, val);
               
            }
            catch
            {
            }
            if (bi.type == "Check")
            {
                if (val != null)
                {
                    // A check value starting with T, Y, 1 or X prints as "X". Any other value
                    // prints nothing.
                    if ((val.ToUpper().StartsWith("T")) || (val.ToUpper().StartsWith("Y")) || (val.ToUpper().StartsWith("1")) || val.ToUpper().StartsWith("X"))
                        val = "X";
                    else
                        return;
                }
                else
                {
                    return;
                }
            }
            // px, py, pdx and pdy are fractions of the printed rectangle. With px 0.1, a width of
            // 800 and a left edge of 25, x is 0.1 * 800 + 25 = 105. This point is the box's
            // lower-left corner.
            Point pt0 = new Point((int)(bi.px * rect.Width + rect.Left), (int)(bi.py * rect.Height + rect.Top) + (int)(bi.pdy * rect.Height));

            if ((bi.justification == null) || (bi.justification == "Left"))
            {
                pt = new Point((int)(bi.px * rect.Width + rect.Left), (int)(bi.py * rect.Height + rect.Top));
            }
            else if (bi.justification == "Right")
            {
                Point ulc = new Point((int)(bi.px * rect.Width + rect.Left), (int)(bi.py * rect.Height + rect.Top));
                Size slc = new Size((int)(bi.pdx * rect.Width), (int)(bi.pdy * rect.Height));
                SizeF sf = grfx.MeasureString(val, new Font(FontFamily.GenericSansSerif, 9));

                try
                {
                    // Right alignment puts the measured text against the box's right edge. For a
                    // box 200 wide with text 60 wide, x is the box's left plus 140.
                    int px = ulc.X + slc.Width - (int)sf.Width;
                    pt = new Point(px, ulc.Y);
                }
                catch (System.Exception e6)
                {
                    e6.ToString();
                }
            }
            else if (bi.justification == "Center")
            {
                Point ulc = new Point((int)(bi.px * rect.Width + rect.Left), (int)(bi.py * rect.Height + rect.Top));
                Size slc = new Size((int)(bi.pdx * rect.Width), (int)(bi.pdy * rect.Height));
                SizeF sf = grfx.MeasureString(val, new Font(FontFamily.GenericSansSerif, 9));

                // Centring halves the spare width. For a box 200 wide with text 60 wide, x is the
                // box's left plus 70.
                int px = ulc.X + slc.Width - (int)sf.Width;
                int margin = px - ulc.X;
                px = ulc.X + (margin / 2);
                pt = new Point(px, ulc.Y);
            }

            Point ptd = pt;

            // Text in boxes taller than 20 units is moved down 10 units.
            if ((pt0.Y - pt.Y) > 20) 
            {
                ptd.Y += 10;
            }

            SolidBrush sb = new SolidBrush(Color.Black);

            grfx.DrawString(val, new Font(FontFamily.GenericSansSerif, 9), sb, ptd);
            sb.Dispose();
            return;
        }
        #endregion
      
        /// <summary>
        /// Returns the text of the focused box, or null when no box has focus.
        /// </summary>
        public string GetFocused()
        {
            foreach (Control c in pb.Controls)
            {
                if (c.Focused)
                    return c.Text;
            }
            return null;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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


        public class PrinterBounds
        {
            //This class is required because the MarginBounds are useless and don't actually relate to the physical page bounds where the origin
            //is reset.
            [System.Runtime.InteropServices.DllImport("gdi32.dll")]
            private static extern int GetDeviceCaps(IntPtr hdc, int capindex);
            const int PHYSICALOFFSETX = 112;
            const int PHYSICALOFFSETY = 113;
            public readonly Rectangle Bounds;
            public readonly int HardMarginLeft = 0;
            public readonly int HardMarginTop = 0;

            public PrinterBounds(System.Drawing.Printing.PrintPageEventArgs e)
            {
                // PHYSICALOFFSETX and PHYSICALOFFSETY give the unprintable offset in device
                // pixels. The HDC is released before the Graphics is used again. Elsewhere than
                // on Windows there is no gdi32, and the print context has no hard margin.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    IntPtr hdc = e.Graphics.GetHdc();
                    HardMarginLeft = GetDeviceCaps(hdc, MetaBox.PrinterBounds.PHYSICALOFFSETX);
                    HardMarginTop = GetDeviceCaps(hdc, MetaBox.PrinterBounds.PHYSICALOFFSETY);
                    e.Graphics.ReleaseHdc(hdc);
                }

                // Converts device pixels to the hundredths of an inch used by the margin bounds.
                // 60 pixels at 600 dpi becomes 10.
                this.HardMarginLeft = (int)(this.HardMarginLeft * 100.0 / e.Graphics.DpiX);
                this.HardMarginTop = (int)(this.HardMarginTop * 100.0 / e.Graphics.DpiY);

                this.Bounds = e.MarginBounds;

                // The print origin sits at the printable corner, so the hard margin is subtracted.
                // A left margin of 25 with a hard margin of 10 gives 15.
                this.Bounds.Offset(-this.HardMarginLeft, -this.HardMarginTop);
            }
        }
    }
}
