using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;

using iTextSharp.text.pdf;
using iTextSharp.text;
using static Syvetix.GALVADOR.XmlExecutor;
using System.Text.RegularExpressions;
using System.Collections;

namespace Syvetix.GALVADOR
{
    /// <summary>
    /// Defines PDF file structure
    /// </summary>
    public class PdfCreator : EFileCreator
    {
        public enum PDFFileType
        {
            Receipt,
            Transmittal
        }

        private List<byte[]> pdfList;


#region Trasmitter3 Methods

        /// <summary>
        /// Values are formatted as text here because AcroFields only accept strings.
        /// </summary>
        [Method("Maps a PdfTemplate field to the value that should be inserted into it.")]
        public void MapField(string templateFieldName, object value)
        {
            // A later call for the same field name overwrites the earlier value in the current
            // map.
            currentMapping[templateFieldName] = this.FormatTypedValue(value);
        }
        #endregion

        #region Public Methods
        [Method("Set the type of the PDF.  If the type is set to 'Receipt' then the client will have access to the file after it is built.  If it is set to 'Transmittal'  this file will be shown and used only by internal users.")]
        public void SetPDFType(PDFFileType pdfType)
        {
            this.PDFType = pdfType;
        }
        #endregion

        #region Properties

        List<Dictionary<string, string>> Mappings { get; set; }
        Dictionary<string, string> currentMapping { get; set; }
        public PDFFileType PDFType { get; set; }
        public override string CreatorType
        {
            get{return "PDF";}
        }
        #endregion

        #region Overrides

        public override byte[] CreateEFile(byte[] spec, IDataProvider dataProvider, out byte[] friendlyFile, bool validateOnly = false)
        {
            throw new Exception("This method is not implemented, use CreatePDF instead.");

        }

        public byte[] CreatePdf(byte[] pdfCreatorXML, byte[] templatePdf, IDataProvider dataProvider)
        {
            // Every run starts as Transmittal; only a SetPDFType call in the script turns it into
            // a Receipt.
            this.PDFType = PDFFileType.Transmittal;

            this.dataProvider = dataProvider;
            Mappings = new List<Dictionary<string, string>>();
            currentMapping = new Dictionary<string, string>();
            Mappings.Add(currentMapping);
            pdfList = new List<byte[]>();
            FillMethodsDictionaries();

            // Runs the script, which fills currentMapping through MapField and may loop companies
            // through ForEach941Company.
            ProcessXml(pdfCreatorXML);

            foreach (Dictionary<string,string> map in Mappings)
	        {
                pdfList.Add(FillTemplate(templatePdf, map));
	        }

            using (MemoryStream ms = new MemoryStream())
            {
                bool isFirst = true;
                Document doc = null;
                PdfSmartCopy copy = null;
                PdfReader reader = null;

                foreach (var pdf in pdfList)
                {
                    reader = new PdfReader(pdf);

                    if (isFirst)
                    {
                        // The page size of the first filled copy sets the document size; later
                        // copies are added at their own size.
                        doc = new Document(reader.GetPageSizeWithRotation(1));
                        copy = new PdfSmartCopy(doc, ms);
                        doc.Open();
                        isFirst = false;
                    }

                    int numberOfPages = reader.NumberOfPages;
                    for (int i = 1; i <= numberOfPages; i++)
                    {
                        copy.AddPage(copy.GetImportedPage(reader, i));
                    }

                    reader.Close();
                    // Releases the reader's cached objects in the copier after each copy, so
                    // memory held per copy does not build up across companies.
                    copy.FreeReader(reader);
                    GC.Collect();
                }

                // Closing the copy also finishes the document and writes the trailer into ms;
                // without this the bytes would be an incomplete PDF.
                if (copy != null)
                    copy.Close();

                //write the pdf.
                return ms.ToArray();
            }
        }

        [LoopingMethod("Overrides base for multiple PDF file creation.", LoopingMethod.AvailableFieldType.EFile)]
        public override IEnumerable<Dictionary<string, object>> ForEach941Company()
        {
            IEnumerable<Dictionary<string, object>> companies = base.ForEach941Company();
            // Drops the default mapping made in CreatePdf, so with one or more companies there is
            // exactly one filled copy per company; with none, no mapping is left and no pages are
            // produced.
            this.Mappings.Clear();
            foreach (var company in companies)
            {
                //When we're iterating through locations that's because we need to make a new "page" (mapping)
                //in the pdf, so I'm just going to new the current map here so each location has its own sheet.
                currentMapping = new Dictionary<string, string>();
                this.Mappings.Add(currentMapping);
                yield return company;
            }
        }

        /// <summary>
        /// Fills the template with the data in the mapping.
        /// </summary>
        private byte[] FillTemplate(byte[] templatePDF, Dictionary<string, string> mapping, bool makeReadOnly = true)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    var templateReader = new PdfReader(templatePDF);
                    var stamper = new PdfStamper(templateReader, ms);
                    // Flattening turns the filled fields into page content, so the merged output
                    // has no editable fields.
                    stamper.FormFlattening =  makeReadOnly;

                    List<string> fieldNames = this.GetFieldNames(stamper);



                    // The field names are in the order that they should repeat themselves in a repeating set of fields.
                    // If the field name has a '[ ]' after it, it is part of a repeating set of fields.  In the future,
                    // this could be used to control stuff if we need to get more complicated.
                    foreach (var fieldName in fieldNames)
                    {
                        // Strips every "[n]" index, so "Amount[0]" and "Amount[3]" both read the
                        // mapping key "Amount" and each copy of a repeating field gets the same
                        // value.
                        string templateFieldName = Regex.Replace(fieldName.Substring(fieldName.LastIndexOf('.') + 1), @"\[\d+\]", "");
                        if (!mapping.ContainsKey(templateFieldName))
                            continue;
                        // Fields whose stripped name has no mapping entry are left as they are in
                        // the template.
                        stamper.AcroFields.SetField(fieldName, mapping[templateFieldName]);
                    }

                    stamper.Close();
                    templateReader.Close();

                    return ms.ToArray();
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Helper function to get field names in the PDF.
        /// </summary>
        private List<string> GetFieldNames(PdfStamper pageStamper)
        {
            List<string> fieldNames = new List<string>();
            foreach (string name in pageStamper.AcroFields.Fields.Keys)
            {
                // Keeps the full name, such as "form1.page1.Amount[0]", so it can be passed to
                // SetField as is.
                fieldNames.Add(name);
            }

            return fieldNames;
        }

        #endregion
    }

}
