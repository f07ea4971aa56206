/*
 * Turns a form-data XML document into an electronic filing. MakeXMLMergeable copies the XML, fills
 * blank contact attributes from a CompanyInfo and appends name and address boxes split out of
 * full-text boxes. CreateEFile writes that copy into the OutputPath folder and hands it to a
 * builder chosen by spec ID. For builders that write a log, the log is checked, and if it contains
 * "Error", DisplayPrettyLog and ParseLog rewrite it as grouped, readable messages in a numbered
 * text file and open it. The public string helpers split full names and "city, state zip" text,
 * and ZipFile packs one file into a zip stream.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

using SyveTix;
using Syvetix.FileBuilder;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace Syvetix.Cosmos.Filer
{

	/// <summary>
	/// Contact details of the filing company; MakeXMLMergeable fills blank contact attributes from
	/// them, and CreateEFile reads contactemail for 940 and 941 forms.
	/// </summary>
	public class CompanyInfo {
		public string companyname;
		public string contactname;
		public string contactphone;
		public string contactemail;
		public CompanyInfo(string companyname, string contactname, string contactphone, string contactemail) {
			this.companyname = companyname;
			this.contactname = contactname;
			this.contactphone = contactphone;
			this.contactemail = contactemail;
		}
		/// <summary>
		/// True only when all four fields hold something besides whitespace; a null field counts as
		/// empty.
		/// </summary>
		public bool IsComplete() {
			if(companyname == null || companyname.Trim() == string.Empty)
				return false;
			if(contactname == null || contactname.Trim() == string.Empty)
				return false;
			if(contactphone == null || contactphone.Trim() == string.Empty)
				return false;
			if(contactemail == null || contactemail.Trim() == string.Empty)
				return false;

			return true;
		}
	}
	
	public abstract class IFiler
	{
		//needed for efile
		public const int Form2CICSpecID = 355;
		public const int Form2W2EFileSpecID = 356;
		public const int Form21099CICSpecID	= 358;
		public const int Form21099EFileSpecID	= 357;
		public const int Form2941EFileSpecID = 404; 

		//needed for what formid we are using
		protected string formType = null;
		/// <summary>
		/// Stays -1 until a subclass sets it; callers read it through SpecID.
		/// </summary>
		protected int specID = -1;
		public int SpecID {
			get { return specID; }
		}
		public abstract void AutoMail(XmlTextReader formreader, int compid, int emps, CompanyInfo ci);
		public abstract void EFile(string filename, byte[] gsf, string company, string ein, DateTime repdate, CompanyInfo ci);
		public abstract System.Windows.Forms.Panel GetFormArguments();
		public abstract bool SupportsAutoMail {
			get;
		}
		public abstract bool SupportsEFile {
			get;
		}
		public abstract bool HasFormArguments {
			get;
		}
		public abstract string FormID {
			get;
		}


		/// <summary>
		/// Writes only the text ParseLog returns and discards its counts; stripmmpos drops the
		/// position line of each log entry.
		/// </summary>
		public void ConvertLogFile(string infile, string outfile, bool stripmmpos ) {
			StreamWriter sw = new StreamWriter(outfile);
			int warnings, errors;
			sw.WriteLine(ParseLog(infile, out errors, out warnings, stripmmpos));
			sw.Close();
		}

		/// <summary>
		/// Reads the log as three-line entries: a context line of '~'-separated fields, a message
		/// line of severity~field~description, and a position line. A context line whose first
		/// field is "Error" or "Warning" is not searched for context, so its entry lands under
		/// "General Data". Blank lines are skipped only where a context line is expected.
		/// </summary>
		private string ParseLog(string filename, out int warnings, out int errors, bool strippos) {

			errors = 0;		warnings = 0;


			// hs maps each heading to its message list; issuedby keeps headings in first-seen
			// order, which the Hashtable does not keep.
			Hashtable hs = new Hashtable();
			ArrayList issuedby = new ArrayList();
			string output = "";
			// Problem keys already reported at company or file level, so the same problem is not
			// repeated for each employee or vendor.
			Hashtable uniq = new Hashtable();


			StreamReader sr = new StreamReader(filename);

		// section below parses the MMLog to transform it into a more user friendly message.

			string backup = null;
			while((backup = sr.ReadLine()) != null) {

				if(backup == String.Empty) 
					continue;
				string sasubmit = null, sacompany = null, saemployee = null, savendor = null;
				string[] split = backup.Split(new Char [] {'~'});
				string[] split2;
				if(split[0] != "Error" && split[0] != "Warning") {
					split2 = split;
					foreach(string s in split2) {
						// Each context kind is taken once per line, and only from a field that
						// contains '[', which ParseStack needs.
						if(sasubmit == null && s.ToLower().StartsWith("submitte") && s.IndexOf("[")!= -1) {
							sasubmit = "Submitter Information" + ParseStack(s);
						}		
						else if(sacompany == null && s.ToLower().StartsWith("compan") && s.IndexOf("[")!= -1) {
							sacompany = "Company" + ParseStack(s);
						}	
						else if(saemployee == null && s.ToLower().StartsWith("employ") && s.IndexOf("[")!= -1) {
							saemployee = "Employee" + ParseStack(s);
						}
						else if(savendor == null && s.ToLower().StartsWith("vend")&& s.IndexOf("[") != -1) {
							savendor = "Vendor" + ParseStack(s);
						}
					}
					
				}

				// The heading prefers the company context, then the submitter, then "General
				// Data".
				string head = string.Empty;
				if(sacompany == null)
				{
					if(sasubmit == null) {head = "General Data";}
					else {head = sasubmit;}

				}
				else { head = sacompany;}

				// uniq is reset only the first time a heading appears, so a heading that returns
				// later keeps whatever keys are there at that point.
				if(!issuedby.Contains(head)) {
					issuedby.Add(head);
					uniq.Clear();
			}	
				if(!hs.Contains(head)) {
					hs.Add(head, new ArrayList());

				}

				// The message line needs at least three '~' fields, or split3[2] throws. Example:
				// "Error~EIN~no value or default" under a company context gives "Error: The
				// company is missing the EIN.  ".
				string din = sr.ReadLine();
				string[] split3 = din.Split(new Char [] {'~'});
				din = split3[0] + ": ";
				if(saemployee != null) {
					din +=  "A " + saemployee + " ";
				}
				else if(savendor != null) {
					din +=  "A " + savendor + " ";
				}
				else if(sacompany != null) { din += "The company ";}
				else if(sasubmit != null) { din += "The submitter ";}
				else {din += "The file ";}

				string uniqstring = null;
				// Three message kinds: missing value, shortened value and anything else. Only the
				// first two set a key for uniq.
				if(split3[2].IndexOf("no value or def") != -1) { 
					din += "is missing the " + split3[1] + ".  ";
					uniqstring = "missing " + split3[1];
				}
				else if(split3[2].IndexOf("shortened because it was") != -1) {

					// The value is the text between "val=" and "len=", and the maximum length is
					// the rest. Example: "...val=ABCDEF len=5" gives value "ABCDEF " and length
					// "5".
					string str = split3[2].Substring(split3[2].IndexOf("val=")+4);
					string len = str.Substring(str.IndexOf("len=")+4);
					str = str.Substring(0, str.IndexOf("len="));

					din += "contains a " + split3[1] + " that was shortened because it was longer than the maximum length.  The value was " + str + ", and the maximum length was " + len + ".  ";
					uniqstring = "too long " + split3[1];
					// The if branch is empty. A shortened field whose name contains addres,
					// firstna, zip or vendorna drops the whole entry: its position line is read
					// and the loop moves on.
					if(split3[1].ToLower().IndexOf("addres") == -1 &&  split3[1].ToLower().IndexOf("firstna") == -1 && split3[1].ToLower().IndexOf("zip") == -1 && split3[1].ToLower().IndexOf("vendorna") == -1) {
					}
					else {
						sr.ReadLine();
						continue;
					}
				} else {
	
					din += split3[2] + ": " + split3[1] + ".  ";
					
				}

				// The position line is always read, kept or not, so the next loop starts on a
				// context line.
				if(!strippos)  {
					din += "(" + sr.ReadLine() + ")";
				} else {
					sr.ReadLine();
				}

				// Company and file-level entries register their key. Employee or vendor entries
				// whose key is already registered are dropped.
				if(uniqstring != null) {
					if(savendor == null && saemployee == null)
						uniq[uniqstring] = true; //makes one message for a specific problem
					else if(uniq.Contains(uniqstring)) { continue;} //just in case they left it like this.
				}
		
				// Counts follow the severity prefix of the message line and include only entries
				// that were not dropped.
				if(split3[0].ToLower().StartsWith("warning")) {warnings++;}
				if(split3[0].ToLower().StartsWith("error")) {errors++;}

				ArrayList ha = (ArrayList) hs[head];
				// Identical message texts are kept once per heading.
				if(!ha.Contains(din)) {
					ha.Add(din);
				}



			}
			sr.Close();

			// Each heading is written as "*heading*" followed by its messages in alphabetical
			// order, each ending in CRLF; the outer trim removes the final line break.
			foreach(string head in issuedby) {
				
				output += "*" + head + "*\n";
				ArrayList ha = (ArrayList) hs[head];
				ha.Sort();
				foreach(string info in ha) {
					output += info + "\r\n";
				}
			}

			
			return output.Trim();


		}

		/// <summary>
		/// Takes the text from the first '[', splits it on ':', and removes '[' from the label and
		/// ']' and commas from the value. Example: "Company[EIN: 12,345]" gives " with a EIN of
		/// 12345". If there is no ':' after the '[', split1 has one element and split1[1] throws. A
		/// blank label or value gives an empty string.
		/// </summary>
		private string ParseStack(string sa)  {
			string source = sa.Substring(sa.IndexOf("["));
			string[] split1 = source.Split(new Char [] {':'});
			string label = split1[0].Replace("[", "").Trim();
			string val = split1[1].Replace("]", "").Replace(",", "").Trim();

			if(label != String.Empty && val != String.Empty) {
				return " with a " + label + " of " + val;
			}
			return String.Empty;
		}


		/// <summary>
		/// Returns false when the log is missing or does not contain the case-sensitive text
		/// "Error". Otherwise it shows the notice, writes the readable log, tries to open it and
		/// returns true.
		/// </summary>
		public bool DisplayPrettyLog(string log) { //returns true and displays if error.errors 

			if(!System.IO.File.Exists(log)) { return false;}
			using(StreamReader sr = new StreamReader(log)) {
				string erroutput = sr.ReadToEnd();
				if(erroutput.IndexOf("Error")!= -1) {
			
					MessageBox.Show("FormsLite was unable to E-File your forms because it encountered information that was either incorrect or incomplete.  You will need to correct these problems before FormsLite will be able to continue.  When you click OK, this window will close and FormsLite will bring up a sheet of all the problems it encountered.  These problems will be listed as either 'Errors' or 'Warnings'.  Errors are problems that must be fixed.  Warnings imply that FormsLite is uncertain if something is correct or not and is asking you to double check.  Please review each of these problems and make changes to your forms to correct them, as approriate.  Once you have finished, you may attempt to E-File again.", "Errors found in Forms", MessageBoxButtons.OK, MessageBoxIcon.Error);

					int  count = 0;
					string newlog = Path.GetDirectoryName(log) + "\\newlog";
					string outl = null;
					// Takes newlog0.txt, newlog1.txt and so on. An existing file is deleted and
					// its name reused. If the delete throws, for example because the file is open,
					// the next number is tried.
					while(true) {
						outl = newlog + (count++).ToString() + ".txt";
						try {
							if(File.Exists(outl)) {File.Delete(outl); break;} else { break; }
						} catch {;}
					}
					// true strips the position lines from the readable log.
					ConvertLogFile(log,outl, true);

					try {
						// If the first external program cannot start, notepad is tried; a message
						// is shown only if both fail.
						Process.Start("winword", "\"" + outl + "\"");
					} catch {
						try {
							Process.Start("notepad", "\"" + outl + "\"");
						} catch(Exception notepad) {
							MessageBox.Show("Unfortunately, FormsLite encountered problems while trying to display the errors with your forms.  Please contact Syvetix support and give them the following message: " + notepad.Message, "Can not display errors", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}

					}
					return true;

				}
			}
			return false;
		}


		/// <summary>
		/// Returns the path of the produced file, or null when the log had errors; every failure is
		/// rethrown with a support message. outputPath is joined by plain concatenation, so it must
		/// end with a separator, as OutputPath does.
		/// </summary>
		public virtual string CreateEFile(XmlTextReader input, int specID, string outputPath, SyveTix.ProgressDelegate progressCallBack, CompanyInfo cinfo) {
		// returns path of mag media produced or null if the log shows errors
		// throws exception where necessary

			// create an edata xml
			string edataXmlFile = Path.GetFileName(Path.GetTempFileName());
			try {
				// Path.GetTempFileName creates an empty file in the system temp folder; only its
				// name is reused here, inside outputPath. Passing a security code of 0 and no
				// progress bar means no SecurityCode attribute is written and no progress is
				// shown.
				XmlTextWriter xml_out= new XmlTextWriter(outputPath + edataXmlFile, Encoding.ASCII);
				MakeXMLMergeable(input, xml_out, 0, null, 0, cinfo);
				xml_out.Close();
			} catch(Exception e) {
				throw new Exception("An error occurred formatting your form data.  Please contact technical support with the following message: " + e.Message, e);
			}
			// creat mag media
			string outputmmFile = null;
			try {
				// 940 and 941 forms go to Builder94x, which writes no log here. cinfo must be
				// non-null on this path because contactemail is read.
				if(specID == Syvetix.FileBuilder.Builder94x.Form940) {
					// The last argument is true unless the contact email is non-null and lacks
					// "SYVETIX" (case-insensitive); a null email gives true.
					outputmmFile = Syvetix.FileBuilder.Builder94x.BuildFromGSF(outputPath + edataXmlFile, Type94x.F940, !(cinfo.contactemail != null && cinfo.contactemail.ToUpper().IndexOf("SYVETIX") == -1));
				} else if(specID == Syvetix.FileBuilder.Builder94x.Form941) {
					outputmmFile = Syvetix.FileBuilder.Builder94x.BuildFromGSF(outputPath + edataXmlFile, Type94x.F941, !(cinfo.contactemail != null && cinfo.contactemail.ToUpper().IndexOf("SYVETIX") == -1));
				} else {
				
					// All other spec IDs go through ProduceMM, which is expected to write log.txt
					// in outputPath; the file name it returns is joined to outputPath.
					outputmmFile = outputPath + MagneticMedia.ProduceMM("YOUR-MAGMEDIA-LICENSE-KEY", "FormsLite", outputPath + edataXmlFile, specID, outputPath, "log.txt",progressCallBack);

					// A missing log is treated as a critical failure rather than a clean run.
					if(!File.Exists(outputPath + "log.txt")) {
						throw new Exception("FormsLite could not create your E-File because it encountered a critical error while transforming them into the format required by the tax form processing center.");
					}
		
					if(this.DisplayPrettyLog(outputPath + @"log.txt")) {
						return null;
					}
				}
			} catch(Exception e) {
				// Every failure in this block, including the missing-log exception, is rewrapped
				// here, with the original as the inner exception.
				throw new Exception("An error occurred creating your electronic file.  Please contact technical support with the following message: " + e.Message, e);
			}
		 	return outputmmFile;
		}

		
		public string OutputPath {
			get {
				// A folder "Temporary Files\EFile<formType>\" beside the executing assembly. For
				// example, formType "W2" gives "...\Temporary Files\EFileW2\". It is created on
				// first use, and the trailing backslash lets callers append file names.
				string outLog = string.Format(@"{0}\Temporary Files\EFile{1}\",Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), formType);
				if(!Directory.Exists(outLog)) {
					try {
						Directory.CreateDirectory(outLog);
					} catch(Exception e) {
						string s = e.ToString();
						// The creation error is replaced by a permission message; the original
						// exception is not passed on.
						throw new Exception("FormsLite can not E-File your forms because your computer's security will not allow it to create the temporary files it requires.  Please contact an IT worker to increase FormsLite's security clearance.");
					}
				}
				return outLog;
			}
		}
		
		/// <summary>
		/// Writes one entry named after the file, holding all its bytes read into memory. The size
		/// and CRC are set before the entry is written.
		/// </summary>
		public void ZipFile(string file, Stream outstream, string password) {
			Crc32 crc = new Crc32();
			ZipOutputStream s = new ZipOutputStream(outstream);
			s.SetLevel(6); // 0 - store only to 9 - means best compression
			FileStream fs = File.OpenRead(file);
			byte[] buffer = new byte[fs.Length];
			fs.Read(buffer, 0, buffer.Length);

			ZipEntry entry = new ZipEntry(Path.GetFileName(file));
			entry.DateTime = DateTime.Now;
			// set Size and the crc, because the information
			// about the size and crc should be stored in the header
			// if it is not set it is automatically written in the footer.
			// (in this case size == crc == -1 in the header)
			// Some ZIP programs have problems with zip files that don't store
			// the size and crc in the header.
			entry.Comment = "comment";
			entry.Size = fs.Length;
			fs.Close();
			crc.Reset();
			crc.Update(buffer);
			entry.Crc  = crc.Value;
         
			// The entry is encrypted only when a password is given; a null password leaves it
			// unencrypted.
			entry.IsCrypted = (password != null);
			s.Password = password;
			s.PutNextEntry(entry);
			s.Write(buffer, 0, buffer.Length);

			s.Finish();
			s.Close();
		}
		
		/// <summary>
		/// Splits "City, ST 12345" into City, State and Zip CommonFormBox elements. Double spaces
		/// are collapsed once. With no comma, all the text is the city. Unlike PrintAddBoxes, the
		/// zip is the second word and is not shortened.
		/// </summary>
		private void PrintCompBoxes(XmlTextWriter xtw, string add) {
			string city = string.Empty;
			string state = String.Empty;
			string zip = String.Empty;

			string[] aFirstSplit = add.Replace("  ", " ").Split(",".ToCharArray());
			if(aFirstSplit.Length > 1) {
				city = aFirstSplit[0];
				
				string[] aSecond = aFirstSplit[1].Trim().Replace("  ", " ").Split(" ".ToCharArray());
				if(aSecond.Length > 1) {
					state = aSecond[0];
					zip = aSecond[1];
				} else if(aSecond.Length > 0) {
					state = aSecond[0];
				}
				
			} else {
				city = aFirstSplit[0];
			
			}
			WriteComFormBox("City", city, xtw);
			WriteComFormBox("State", state, xtw);
			WriteComFormBox("Zip",zip, xtw);
		}

		/// <summary>
		/// Splits "City, ST zip" into City, State and Zip FormBox elements. Example: "Springfield,
		/// IL 62704-1234" gives "Springfield", "IL" and "62704".
		/// </summary>
		private void PrintAddBoxes(XmlTextWriter xtw, string add) {
			//city, state zip
			string city = string.Empty;
			string state = String.Empty;
			string zip = String.Empty;

			string[] aFirstSplit = add.Split(",".ToCharArray());
			if(aFirstSplit.Length > 1) {
				city = aFirstSplit[0];
				
				string[] aSecond = aFirstSplit[1].Trim().Split(" ".ToCharArray());
				if(aSecond.Length > 1) {
					state = aSecond[0];
					zip = aSecond[aSecond.Length-1].Trim();
					// Keeps at most the first five characters of the last word.
					zip = zip.Substring(0, zip.Length > 4 ? 5 : zip.Length);
				} else if(aSecond.Length > 0) {
					state = aSecond[0];
				}
				
			} else {
				city = aFirstSplit[0];
			
			}
			WriteFormBox("City", city, xtw);
			WriteFormBox("State", state, xtw);
			WriteFormBox("Zip",zip, xtw);
		}


		/// <summary>
		/// Removes every occurrence of each character in chars.
		/// </summary>
		public string stripChars(string instring, string chars) {
			char [] remove = chars.ToCharArray();
			for(int x=0; x < remove.Length; x++) {
				instring = instring.Replace(remove[x].ToString() , "" );
			}
			return instring;
		}

		/// <summary>
		/// Returns the text before the first space, or the whole string when there is no space.
		/// </summary>
		public string getFirstName(string full) {
			int spc = full.IndexOf(' ');
			if(spc != -1)
				return full.Substring(0, spc);
			else return full;

		}
		/// <summary>
		/// A one-word name gives an empty string. A trailing jr, sr, ii, iii or iv is skipped. A
		/// four-word name without a suffix, or a five-word name with one, returns two words as the
		/// last name. Examples: "Ann B Van Dyke" gives "Van Dyke", "Ann Dyke Jr" gives "Dyke".
		/// </summary>
		public string getLastName(string full) {
			full = full.Replace("  ", " ");
			string[] aNames = full.Trim().Split(" ".ToCharArray());
			if(aNames[0] == full )
				return String.Empty;

			string second = aNames[aNames.Length-1].ToLower();
			if(second == "jr" || second == "sr" || second == "ii" || second == "iii" || second == "iv" ) {
				if(aNames.Length == 5)
					return aNames[aNames.Length-3] + " " + aNames[aNames.Length-2];
				else
					return aNames[aNames.Length-2];
			} else {
				if(aNames.Length == 4)
					return aNames[aNames.Length-2] + " " + aNames[aNames.Length-1];
				else  
					return aNames[aNames.Length-1];
			}
		}

		/// <summary>
		/// Takes the text before the first " " + last name, and returns a middle name only when
		/// that text is exactly two words. Example: "Ann B Van Dyke" gives "B", "Ann Van Dyke"
		/// gives "".
		/// </summary>
		public string getMiddleName(string full) {
			string last = getLastName(full);
			if(last.Trim() == String.Empty)
				return String.Empty;
			int pos = full.IndexOf(" " + last);
			if( pos != -1) {
				string[] aSplit = full.Substring(0, pos).Split(" ".ToCharArray());
				if(aSplit.Length == 2){
					return aSplit[1];
				}
			}
			return String.Empty;
		}

		/// <summary>
		/// Returns the first character of the middle name in upper case.
		/// </summary>
		public string getMiddleInitial(string full) {
			string middle = getMiddleName(full);
			if(middle.Trim() != String.Empty) {
				return middle[0].ToString().ToUpper();
			}
			return String.Empty;
		}
		/// <summary>
		/// Returns the text before the first comma, or an empty string when there is none.
		/// </summary>
		public string getCity(string full) {
			int comma = full.IndexOf(',');
			if(comma != -1)
				return full.Substring(0, comma);
			else
				return String.Empty;
		}

		/// <summary>
		/// Returns the first word after the comma unless it parses as an integer. Example: "Austin,
		/// TX 78701" gives "TX", "Austin, 78701" gives "".
		/// </summary>
		public string getState(string full) {
			int comma = full.IndexOf(',');
			string state = null;
			if(comma != -1) {
				string  left = full.Substring(comma+1).Trim();
				string[] aSplit = left.Split(" ".ToCharArray());
				try {
					int.Parse(aSplit[0]);
				} catch {
					state = aSplit[0];
					return state;
				}
			}
			return String.Empty;
		}

		/// <summary>
		/// The last space-separated word, with hyphens removed, must parse as an int and have 5 or
		/// 9 digits. Example: "TX 78701-1234" becomes "787011234", which gives "78701". Anything
		/// else gives "".
		/// </summary>
		public string getZipCode(string full) {

string theZip = full;


			string[] aSplit = theZip.Split(" ".ToCharArray());
			try {
				string zip = aSplit[aSplit.Length - 1].Replace("-",String.Empty);
				int.Parse(zip);
				if(zip.Trim().Length == 5 || zip.Trim().Length == 9)
					return zip.Substring(0,5);
			} catch {}
			return String.Empty;
		}
		/// <summary>
		/// True as soon as any character of find appears in findin.
		/// </summary>
		public bool findCharsInString(string find, string findin) {
			for(int x=0; x < find.Length; x++)
				if(findin.IndexOf(find[x]) > -1)
					return true;
			return false;
		}

		/// <summary>
		/// Commas are removed and double spaces collapsed before the helpers split the name.
		/// </summary>
		private void PrintNameBoxes(XmlTextWriter xtw, string name) {

			name = name.Replace(",", "").Replace("  "," ");
			string first = getFirstName(name);
			string middle = getMiddleName(name);
			string last = getLastName(name);

			WriteFormBox("FirstName", first, xtw);
			WriteFormBox("MiddleName", middle, xtw);
			WriteFormBox("LastName", last, xtw);
			
		}

		/// <summary>
		/// Writes &lt;CommonFormBox BoxID="name"&gt;val&lt;/CommonFormBox&gt;.
		/// </summary>
		private void WriteComFormBox(string name, string val, XmlTextWriter xtw) {
			xtw.WriteStartElement("CommonFormBox");
			xtw.WriteAttributeString("BoxID", name);
			xtw.WriteString(val);
			xtw.WriteEndElement();
			
		}

		/// <summary>
		/// Writes &lt;FormBox BoxID="name"&gt;val&lt;/FormBox&gt;.
		/// </summary>
		private void WriteFormBox(string name, string val, XmlTextWriter xtw) {
			xtw.WriteStartElement("FormBox");
			xtw.WriteAttributeString("BoxID", name);
			xtw.WriteString(val);
			xtw.WriteEndElement();
			
		}

		/// <summary>
		/// Copies the XML one node at a time. Node types missing from the switch, such as the XML
		/// declaration and whitespace, are not copied, so the raw declaration below is the only one
		/// in the output.
		/// </summary>
		public void MakeXMLMergeable(System.Xml.XmlTextReader xtr, System.Xml.XmlTextWriter xtw,  int seccode, System.Windows.Forms.ProgressBar progbar, int numemps, CompanyInfo cinfo) {
	xtw.WriteRaw("<?xml version=\"1.0\" encoding=\"us-ascii\"?>");

			// The bar is reset here and moves one step per Form element, stopping at its Maximum.
			if(progbar != null) progbar.Value = 0;

			// Each marker is null when idle, "need" while it waits for the box text, and holds
			// that text until the element ends.
			string needYouNameBoxes = null;
			string needYourAddressBoxes = null;
			string needYourComBoxes = null;
			// Stays false until </NodeDefinitions> is copied, so boxes inside that section are
			// never split.
			bool doit = false;
			while(xtr.Read()) {
				switch(xtr.NodeType) {
				
					case XmlNodeType.Element:
					
						xtw.WriteStartElement(xtr.Name);
						if(xtr.Name == "Form" && progbar != null && progbar.Value != progbar.Maximum)
							progbar.Value += 1;
						
						bool isEmptyElement = xtr.IsEmptyElement;
						String tag = xtr.Name;

						// SecurityCode is added only for a positive code.
						if(xtr.Name == "FormSet" && seccode > 0) {xtw.WriteAttributeString("SecurityCode", seccode.ToString());}
					
						//Write out Attributes, keeping cosmos's nice naming scheme.
						if(xtr.MoveToFirstAttribute()) {
						do {
							// In a do-while, continue jumps to MoveToNextAttribute, so xmlns
							// attributes are skipped and are not copied.
							if(xtr.Name == "xmlns")
								continue;
							string val = xtr.Value;
							string name = xtr.Name.ToLower();
							if(cinfo != null) { 
								// Blank contact attributes are filled from cinfo. contactname
								// takes the contact name.
								if(val.Trim() == String.Empty ) {
								switch(name) {
									case "contactname":
										val = cinfo.contactname; break;
									case "contactemail":
										val = cinfo.contactemail; break;
									case "contactphone":
										// The part before 'x' is the phone and the part after is
										// the extension. Example: "555-0100 x12" gives "555-0100 "
										// and "12".
										try {
											val = cinfo.contactphone.ToLower().Split('x')[0];			
										} catch {;}
										break;
									case "contactphoneext" :
										if(cinfo.contactphone.ToLower().IndexOf("x") != -1) {
											try {
												val = cinfo.contactphone.ToLower().Split('x')[1]; 
											} catch {;}
										}
										break;
								}
								
								}
							}
							// The attribute keeps its original-case name; the lower-case copy is
							// used only for matching.
							xtw.WriteAttributeString(xtr.Name, val);


// FullName marks a name box, eAddress3 and vAddress3 an address box, and cAddress3 a company
// address box.
if(doit) {
						if(xtr.Name == "BoxID")
						{
							if(xtr.Value == "FullName")
							{
								needYouNameBoxes = "need";
							}
					}

						if(xtr.Name == "BoxID") {
							if(xtr.Value == "eAddress3" || xtr.Value == "vAddress3") {
								needYourAddressBoxes = "need";
							}
						}

						if(xtr.Name == "BoxID" && xtr.Value == "cAddress3") {needYourComBoxes = "need";}
						

}


						} while (xtr.MoveToNextAttribute());
						}


						// An empty element gives no text or end node, so its markers are cleared
						// at once.
						if(isEmptyElement) {
							xtw.WriteEndElement();
							needYouNameBoxes = null;needYourAddressBoxes = null; needYourComBoxes = null;
						}

						break;

					case XmlNodeType.CDATA:
						xtw.WriteCData(xtr.Value);
						break;

					case XmlNodeType.EndElement:
						// The split boxes are written after the closing tag, so they follow the
						// original box as siblings. All markers are then cleared.
						xtw.WriteEndElement();

						if(xtr.Name == "NodeDefinitions")
							doit = true;

						if(needYouNameBoxes != null && needYouNameBoxes != "need")
							this.PrintNameBoxes(xtw, needYouNameBoxes);
						if(needYourAddressBoxes != null && needYourAddressBoxes != "need")
							this.PrintAddBoxes(xtw, needYourAddressBoxes);
						if(needYourComBoxes  != null && needYourComBoxes != "need") 
							this.PrintCompBoxes(xtw,needYourComBoxes);
						needYouNameBoxes = null;
						needYourAddressBoxes = null; needYourComBoxes = null;
						break;

					case XmlNodeType.EntityReference:
						xtw.WriteEntityRef(xtr.Name);
						break;


					case XmlNodeType.ProcessingInstruction:
						xtw.WriteProcessingInstruction(xtr.Name, xtr.Value);
						break;

					// Only the first text node after a mark is captured, because the text replaces
					// "need".
					case XmlNodeType.Text:
						xtw.WriteString(xtr.Value);
						if(needYourAddressBoxes == "need")
							needYourAddressBoxes = xtr.Value;
						if(needYouNameBoxes == "need")
							needYouNameBoxes = xtr.Value;
						if(needYourComBoxes == "need")
							needYourComBoxes = xtr.Value;
						break;

					case XmlNodeType.Comment:
						xtw.WriteComment(xtr.Value);
						break;
				}
			}


		}
	}
}
