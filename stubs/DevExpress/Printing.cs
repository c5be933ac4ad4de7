// Stand-in for DevExpress's XtraPrinting on WinForms' printing: page setup, preview and a
// PrintDocument that draws the grid as it appears, between the page header and footer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraPrinting
{
    public enum BrickAlignment { None, Near, Center, Far }

    public class PrintingSystem { }

    public class PageArea
    {
        internal readonly string[] Content;
        internal readonly Font Font;

        /// <summary>
        /// The alignment argument is not kept, so the texts sit at the top of their band; in
        /// DevExpress it sets the vertical alignment of the area's lines.
        /// </summary>
        public PageArea(string[] content, Font font, BrickAlignment alignment)
        {
            Content = content;
            Font = font;
        }

        // Draws the three texts at left, centre and right of the band.
        internal void Draw(Graphics graphics, RectangleF band, int page, int pages)
        {
            DateTime now = DateTime.Now;
            for (int i = 0; i < Content.Length && i < 3; i++)
                DrawText(graphics, Content[i].Replace("[Date Printed]", now.ToShortDateString()).Replace("[Time Printed]", now.ToShortTimeString())
                    .Replace("[Pages #]", pages.ToString()).Replace("[Page #]", page.ToString()), Font, band, (StringAlignment)i);
        }

        // Mono's printer graphics places text in points, unlike lines and paths, so text is drawn
        // as a path to stand where the preview shows it.
        internal static void DrawText(Graphics graphics, string text, Font font, RectangleF box, StringAlignment alignment)
        {
            using (var path = new GraphicsPath())
            {
                path.AddString(text, font.FontFamily, (int)font.Style, font.SizeInPoints * 100 / 72, box, new StringFormat { Alignment = alignment });
                graphics.FillPath(Brushes.Black, path);
            }
        }
    }

    public class PageHeaderArea : PageArea
    {
        public PageHeaderArea(string[] content, Font font, BrickAlignment alignment) : base(content, font, alignment) { }
    }

    public class PageFooterArea : PageArea
    {
        public PageFooterArea(string[] content, Font font, BrickAlignment alignment) : base(content, font, alignment) { }
    }

    public class PageHeaderFooter
    {
        internal readonly PageArea Header, Footer;

        public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer)
        {
            Header = header;
            Footer = footer;
        }
    }

    public class PrintableComponentLink
    {
        readonly List<(DataGridView grid, DataGridViewRow row)> lines = new List<(DataGridView, DataGridViewRow)>();
        int page, pages, linesPerPage;

        /// <summary>
        /// The printing system argument is not kept, unlike DevExpress, where the link works
        /// through it.
        /// </summary>
        public PrintableComponentLink(PrintingSystem printingSystem) { }

        public IComponent Component { get; set; }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; }
        public bool EnablePageDialog { get; set; }
        public Margins Margins { get; } = new Margins();
        public PageHeaderFooter PageHeaderFooter { get; set; }

        public void ShowPreview()
        {
            var document = new PrintDocument();
            PageSettings settings = document.DefaultPageSettings;
            settings.Landscape = Landscape;
            settings.Margins = Margins;
            foreach (PaperSize size in document.PrinterSettings.PaperSizes)
                if (size.Kind == PaperKind) settings.PaperSize = size;
            document.BeginPrint += BeginPrint;
            document.PrintPage += PrintPage;
            if (EnablePageDialog)
                using (var dialog = new PageSetupDialog { Document = document })
                    dialog.ShowDialog();
            var preview = new PrintPreviewDialog { Document = document, Size = new Size(800, 850) };
            // Mono's preview leaves its print button without effect and the document on its preview
            // controller, so the stand-in prints here.
            foreach (Control control in preview.Controls)
                if (control is ToolBar bar)
                    bar.ButtonClick += (sender, e) =>
                    {
                        if (e.Button != bar.Buttons[0]) return;
                        document.PrintController = new StandardPrintController();
                        document.Print();
                    };
            preview.Show();
        }

        Font RowFont => ((Control)Component).Font;
        float LineHeight => RowFont.GetHeight(100) + 4;
        float HeaderHeight => PageHeaderFooter.Header.Font.GetHeight(100) + 10;
        float FooterHeight => PageHeaderFooter.Footer.Font.GetHeight(100) + 10;

        void AddLines(GridView view)
        {
            lines.Add((view.Grid, null));
            foreach (DataGridViewRow row in view.Grid.Rows)
            {
                lines.Add((view.Grid, row));
                if (view.Detail != null && row.Index == view.ExpandedRow) AddLines(view.Detail);
            }
        }

        void BeginPrint(object sender, PrintEventArgs e)
        {
            PageSettings settings = ((PrintDocument)sender).DefaultPageSettings;
            lines.Clear();
            AddLines((GridView)((GridControl)Component).MainView);
            float height = settings.Bounds.Height - settings.Margins.Top - settings.Margins.Bottom - HeaderHeight - FooterHeight;
            linesPerPage = Math.Max(1, (int)(height / LineHeight));
            pages = (lines.Count + linesPerPage - 1) / linesPerPage;
            page = 0;
        }

        void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            page++;
            PageHeaderFooter.Header.Draw(e.Graphics, new RectangleF(bounds.Left, bounds.Top, bounds.Width, HeaderHeight), page, pages);
            PageHeaderFooter.Footer.Draw(e.Graphics, new RectangleF(bounds.Left, bounds.Bottom - FooterHeight, bounds.Width, FooterHeight), page, pages);
            var bold = new Font(RowFont, FontStyle.Bold);
            float y = bounds.Top + HeaderHeight;
            for (int i = (page - 1) * linesPerPage; i < Math.Min(lines.Count, page * linesPerPage); i++, y += LineHeight)
            {
                var (grid, row) = lines[i];
                float x = bounds.Left + (grid == lines[0].grid ? 0 : 30);
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    if (!column.Visible) continue;
                    string text = row == null ? column.HeaderText : Convert.ToString(row.Cells[column.Index].FormattedValue);
                    PageArea.DrawText(e.Graphics, text, row == null ? bold : RowFont, new RectangleF(x, y, column.Width, LineHeight), StringAlignment.Near);
                    x += column.Width;
                }
            }
            e.HasMorePages = page < pages;
        }
    }
}
