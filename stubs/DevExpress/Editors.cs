// Stand-in for DevExpress's XtraEditors: plain WinForms controls and message box.
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { LeftCenter }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class SimpleButtonImageOptions
    {
        public Image Image { get; set; }
        public SvgImage SvgImage { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
    }

    public class XtraUserControl : UserControl { }

    public class SimpleButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();

        protected override void OnCreateControl()
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont) Font = Appearance.Font;
            // Only the bitmap is shown: an SvgImage is never drawn and ImageToTextAlignment is
            // ignored, with the image always left of the text, whereas DevExpress draws SVG images
            // and follows that alignment.
            Image = ImageOptions.Image;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            base.OnCreateControl();
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public void BeginInit() { }

        public void EndInit()
        {
            if (!AppearanceCaption.Options.UseFont) return;
            // The caption font must not reach the controls inside, so each keeps its own.
            foreach (Control c in Controls) c.Font = c.Font;
            Font = AppearanceCaption.Font;
        }
    }

    public static class XtraMessageBox
    {
        public static bool AllowHtmlText { get; set; }

        public static DialogResult Show(string text) => Show(text, "", MessageBoxButtons.OK);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) =>
            MessageBox.Show(Plain(text), Plain(caption), buttons);

        // The stand-in draws no markup, so its tags are left out of the text.
        static string Plain(string text) => AllowHtmlText ? Regex.Replace(text, @"</?\w+(=[^>]*)?>", "") : text;
    }
}
