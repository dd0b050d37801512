/*
 * Writes a company's legal information to a PDF file at a given path and reports success as a
 * bool. When the record is flagged to use a stored PDF, its bytes are written out unchanged.
 * Otherwise its two text pages are laid out as a letter-size MigraDoc document, styled by
 * SetUpStyles and rendered to PDF. Any exception while building or writing the file is shown to
 * the user in a message box and returned as false.
 */
using System;
using System.Text;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Shapes.Charts;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.Fields;
using OrderMonkey.Database.Structures;

namespace OrderMonkey.Util {
	public class OrderMonkeyLegalExporter {
        /// <summary>
        /// Letter size with quarter-inch margins leaves 8.5 - 0.25 - 0.25 = 8.0 inches across,
        /// which is the width given to each text frame below.
        /// </summary>
        private static Unit PAGE_WIDTH = Unit.FromInch(8.5), PAGE_HEIGHT = Unit.FromInch(11);
        private static Unit TOP_MARGIN = Unit.FromInch(.25);
        private static Unit SIDE_MARGIN = Unit.FromInch(.25);

		/// <summary>
		/// Returns false for a null record, for text mode with both pages empty, or when building
		/// or writing the file throws, and true otherwise. The file at filename is created or
		/// overwritten.
		/// </summary>
		public static bool ExportPDF(CompanyLegalInfo legal, String filename) {
			bool ret = false;
			if (legal != null) {
				ret = true;
				if (!legal.UsePDF) {
                    // This check runs before any document is built, so no empty PDF is written
                    // when there is nothing to show.
                    if (string.IsNullOrEmpty(CompanyLegalInfo.GetString(legal.Page1Text)) && string.IsNullOrEmpty(CompanyLegalInfo.GetString(legal.Page2Text))) { return false; }
					try {
						Document doc = new Document();
						doc.Info.Title = "Legal Information";
						SetUpStyles(doc);
						doc.UseCmykColor = true;
                        string page1Text =  CompanyLegalInfo.GetString(legal.Page1Text),
                            page2Text = CompanyLegalInfo.GetString(legal.Page2Text);

						Section section = doc.AddSection();
                        section.PageSetup.PageWidth = PAGE_WIDTH;
                        section.PageSetup.PageHeight = PAGE_HEIGHT;
                        section.PageSetup.TopMargin = TOP_MARGIN;
                        section.PageSetup.BottomMargin = TOP_MARGIN;
                        section.PageSetup.LeftMargin = SIDE_MARGIN;
                        section.PageSetup.RightMargin = SIDE_MARGIN;

                        if (!string.IsNullOrEmpty(page1Text)) {
                            TextFrame tf1 = section.AddTextFrame();
                            tf1.Width = Unit.FromInch(8.0);
                            tf1.AddParagraph(page1Text);
                            // The break is added only when a second page follows, so a lone first
                            // page gets no trailing blank page.
                            if (!string.IsNullOrEmpty(page2Text))
                                section.AddPageBreak();
                        }

                        if (!string.IsNullOrEmpty(page2Text)) {
                            TextFrame tf2 = section.AddTextFrame();
                            tf2.Width = Unit.FromInch(8.0);
                            tf2.AddParagraph(page2Text);
                        }

						// The true argument asks the renderer for Unicode text, and Save writes
						// the finished PDF to filename.
						PdfDocumentRenderer renderer = new PdfDocumentRenderer(true);
						renderer.Document = doc;
						renderer.RenderDocument();
						renderer.Save(filename);
					} catch {
						System.Windows.Forms.MessageBox.Show("Error reading legal information.");
						ret = false;
					}
				} else {//stream the file
					try {
						using (System.IO.FileStream fs = System.IO.File.Create(filename)) {
							// The stored bytes are copied as they are; a null PDFAppendix throws
							// inside the try and comes back as false.
							fs.Write(legal.PDFAppendix, 0, legal.PDFAppendix.Length);
							fs.Close();
						}
					} catch {
						System.Windows.Forms.MessageBox.Show("Error reading legal information.");
						ret = false;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Sets document-wide styles: Arial as the base font for Normal, plus one tab stop each for
		/// header and footer paragraphs.
		/// </summary>
		private static void SetUpStyles(Document doc) {
			Style style = doc.Styles["Normal"];
			style.Font.Name = "Arial";
			style = doc.Styles["Header"];
			style.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right);
			style = doc.Styles["Footer"];
			style.ParagraphFormat.AddTabStop("8cm", TabAlignment.Center);
		}
	}
}
