// Stand-in for AdvanceSoftware.VBReport8 (a commercial Excel-template report renderer): CellReport reads the
// cells of the .xlsx template (a "**name" cell defines the variable name), collects what the report sets,
// fires the page events, and writes the file it is asked for (SavePDF: a text PDF, SaveAs: an .xlsx sheet).
// PrintOut has no printer here and writes nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace AdvanceSoftware.VBReport8
{
    public enum ErrorNo { None = 0, FileNotFound = 1, SheetNotFound = 2, FileWriteError = 3 }
    public enum ScaleMode { ReportScaleCell, ReportScalePixel }
    public enum ExcelVersion { ver2003, ver2007, ver2010 }
    public enum BorderStyle { None, Thin, Medium, Thick, Dashed, Dotted, Double }

    public class CellAttr
    {
        public Color FontColor { get; set; }
        public Color BackColor { get; set; }
        public Dictionary<string, BorderStyle> Lines { get; } = new Dictionary<string, BorderStyle>();
        /// <summary>
        /// The colour argument is dropped in this stub and only the border style is kept for each
        /// side, unlike the library, which draws the border in that colour.
        /// </summary>
        public void LineTop(BorderStyle s, Color c) { Lines["Top"] = s; }
        public void LineBottom(BorderStyle s, Color c) { Lines["Bottom"] = s; }
        public void LineLeft(BorderStyle s, Color c) { Lines["Left"] = s; }
        public void LineRight(BorderStyle s, Color c) { Lines["Right"] = s; }
    }

    public class CellDrawing
    {
        public List<Image> Images { get; } = new List<Image>();
        /// <summary>
        /// Width and height are ignored here and the image is only collected, never written to any
        /// saved file, unlike the library, which places the image in the sheet at that size.
        /// </summary>
        public void AddImage(Image image, int width, int height) { Images.Add(image); }
    }

    public class Cell
    {
        public object Value { get; set; }
        public CellAttr Attr { get; } = new CellAttr();
        public CellDrawing Drawing { get; } = new CellDrawing();
    }

    /// <summary>名前で引くセルの集まり（明細 1 行、ページのヘッダーやフッター）。</summary>
    public class SectionDetail
    {
        public Dictionary<string, Cell> Cells { get; } = new Dictionary<string, Cell>();
        public Cell Cell(string name) { Cell c; if (!Cells.TryGetValue(name, out c)) Cells[name] = c = new Cell(); return c; }
    }

    public class SectionNewPageEventArgs : EventArgs { public SectionDetail Header { get; internal set; } public int Page { get; internal set; } }
    public class SectionEndPageEventArgs : EventArgs { public SectionDetail Footer { get; internal set; } public int Page { get; internal set; } }
    public delegate void SectionNewPageEventHandler(object sender, SectionNewPageEventArgs e);
    public delegate void SectionEndPageEventHandler(object sender, SectionEndPageEventArgs e);

    public class ReportPage { public SectionDetail Header = new SectionDetail(), Footer = new SectionDetail(); public List<SectionDetail> Details = new List<SectionDetail>(); }

    public class Section
    {
        readonly CellReport _r;
        internal Section(CellReport r) { _r = r; }
        internal string Sheet;
        public bool ReportToFill { get; set; }
        public int MaxDetailCount { get; set; }
        public string HeaderRange { get; private set; }
        public string FooterRange { get; private set; }
        public string DetailRange { get; private set; }

        public void Start(string sheetName, bool copy)
        {
            if (!_r.Sheets.ContainsKey(sheetName)) { _r.Fail(ErrorNo.SheetNotFound, "Sheet not found: " + sheetName); return; }
            Sheet = sheetName;
        }
        public void Header(string range) { HeaderRange = range; }
        public void Footer(string range) { FooterRange = range; }

        public SectionDetail Detail(string range)
        {
            DetailRange = range;
            var page = _r.Pages.LastOrDefault();
            if (page == null || (MaxDetailCount > 0 && page.Details.Count >= MaxDetailCount))
            {
                if (page != null) _r.EndPage(page);
                page = new ReportPage();
                _r.Pages.Add(page);
                _r.NewPage(page);
            }
            var d = new SectionDetail();
            page.Details.Add(d);
            return d;
        }

        public void End() { var page = _r.Pages.LastOrDefault(); if (page != null) _r.EndPage(page); Sheet = null; }
    }

    public class Report
    {
        readonly CellReport _r;
        internal Report(CellReport r) { _r = r; }
        public void Start() { _r.Pages.Clear(); }
        public void File() { _r.Load(); }
        public void End() { }
        public void PrintOut() { }
        public void SavePDF(string fileName) { _r.Write(fileName, _r.Pdf()); }
        /// <summary>
        /// The version is ignored: every save here writes one sheet named Report holding the
        /// collected text rows, unlike the library, which saves the filled template in the chosen
        /// Excel format.
        /// </summary>
        public void SaveAs(string fileName, ExcelVersion version) { _r.Write(fileName, _r.Xlsx()); }
    }

    public class CellReport : IDisposable
    {
        public CellReport() { Report = new Report(this); Section = new Section(this); }
        public string FileName { get; set; }
        public Report Report { get; }
        public Section Section { get; }
        public ScaleMode ScaleMode { get; set; }
        public ErrorNo ErrorNo { get; private set; }
        public string ErrorMessage { get; private set; } = "";
        public event SectionNewPageEventHandler SectionNewPage;
        public event SectionEndPageEventHandler SectionEndPage;
        internal Dictionary<string, Dictionary<string, string>> Sheets = new Dictionary<string, Dictionary<string, string>>();
        internal List<ReportPage> Pages = new List<ReportPage>();
        readonly Dictionary<string, Cell> _cells = new Dictionary<string, Cell>();

        internal void Fail(ErrorNo no, string msg) { ErrorNo = no; ErrorMessage = msg; }
        internal void NewPage(ReportPage p) { SectionNewPage?.Invoke(this, new SectionNewPageEventArgs { Header = p.Header, Page = Pages.Count }); }
        internal void EndPage(ReportPage p) { SectionEndPage?.Invoke(this, new SectionEndPageEventArgs { Footer = p.Footer, Page = Pages.Count }); }

        /// <summary>テンプレート (.xlsx) の全シートのセル値を読む。</summary>
        internal void Load()
        {
            if (!File.Exists(FileName)) { Fail(ErrorNo.FileNotFound, "File not found: " + FileName); return; }
            XNamespace m = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            XNamespace r = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            using (var zip = ZipFile.OpenRead(FileName))
            {
                XDocument X(string n) { var e = zip.GetEntry(n); using (var s = e.Open()) return XDocument.Load(s); }
                var shared = zip.GetEntry("xl/sharedStrings.xml") == null ? new List<string>() : X("xl/sharedStrings.xml").Root.Elements(m + "si").Select(si => string.Concat(si.Descendants(m + "t").Select(t => t.Value))).ToList();
                var rels = X("xl/_rels/workbook.xml.rels").Root.Elements().ToDictionary(e => (string)e.Attribute("Id"), e => (string)e.Attribute("Target"));
                foreach (var sh in X("xl/workbook.xml").Root.Descendants(m + "sheet"))
                {
                    var cells = new Dictionary<string, string>();
                    string target = rels[(string)sh.Attribute(r + "id")].TrimStart('/');
                    foreach (var c in X(target.StartsWith("xl/") ? target : "xl/" + target).Descendants(m + "c"))
                    {
                        string t = (string)c.Attribute("t");
                        string v = t == "inlineStr" ? string.Concat(c.Descendants(m + "t").Select(x => x.Value)) : (string)c.Element(m + "v");
                        cells[(string)c.Attribute("r")] = t == "s" ? shared[int.Parse(v)] : v;
                    }
                    Sheets[(string)sh.Attribute("name")] = cells;
                }
            }
        }

        /// <summary>現在のシートのセル（A1 形式）。</summary>
        public Cell Cell(string address)
        {
            // A template cell comes back as a new Cell on each call, so a value set on it is lost,
            // unlike the library, where setting a cell value writes it into the sheet. Addresses
            // absent from the template are kept in a private map, but Lines never reads that map,
            // so those values never reach a saved file either.
            if (Section.Sheet != null && Sheets[Section.Sheet].TryGetValue(address, out var v)) return new Cell { Value = v };
            Cell c; if (!_cells.TryGetValue(address, out c)) _cells[address] = c = new Cell(); return c;
        }
        public Cell Cell(string name, int cx, int cy) => Cell(name + "(" + cx + "," + cy + ")");

        /// <summary>テンプレートに "**名前" のセルがあるか。</summary>
        public bool VarCheck(string name) => Sheets.Values.Any(s => s.Values.Contains("**" + name));

        IEnumerable<string> Lines()
        {
            string Row(SectionDetail d) => string.Join("\t", d.Cells.Select(kv => kv.Key + "=" + kv.Value.Value));
            int n = 0;
            foreach (var p in Pages)
            {
                yield return "Page " + (++n);
                yield return Row(p.Header);
                foreach (var d in p.Details) yield return Row(d);
                yield return Row(p.Footer);
            }
        }

        internal byte[] Pdf()
        {
            var text = new StringBuilder("BT /F1 10 Tf 40 800 Td 12 TL\n");
            // Characters above 127 become '?', and every report page is written as text lines on a
            // single PDF page, unlike the library, which renders each report page from the
            // template layout.
            foreach (var l in Lines()) text.Append("(" + new string(l.Select(ch => ch < 128 ? ch : '?').ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '\n");
            text.Append("ET");
            var objs = new[] { "<< /Type /Catalog /Pages 2 0 R >>", "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream", "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offs = new List<int>();
            for (int i = 0; i < objs.Length; i++) { offs.Add(pdf.Length); pdf.Append(i + 1).Append(" 0 obj\n").Append(objs[i]).Append("\nendobj\n"); }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objs.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var o in offs) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objs.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        internal byte[] Xlsx()
        {
            string Esc(string s) => System.Security.SecurityElement.Escape(s);
            var rows = Lines().Select((l, i) => "<row r=\"" + (i + 1) + "\"><c r=\"A" + (i + 1) + "\" t=\"inlineStr\"><is><t>" + Esc(l) + "</t></is></c></row>");
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                ["_rels/.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Report\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                ["xl/worksheets/sheet1.xml"] = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + string.Concat(rows) + "</sheetData></worksheet>",
            };
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    foreach (var p in parts) using (var w = new StreamWriter(zip.CreateEntry(p.Key).Open())) w.Write(p.Value);
                return ms.ToArray();
            }
        }

        internal void Write(string fileName, byte[] data)
        {
            try { File.WriteAllBytes(fileName, data); } catch (Exception e) { Fail(ErrorNo.FileWriteError, e.Message); }
        }

        public void Dispose() { Pages.Clear(); Sheets.Clear(); }
    }
}
