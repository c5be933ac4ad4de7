// Stand-in for DevExpress's utility types: plain values, and an SVG image kept as its bytes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.Utils.Svg
{
    [TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
        public byte[] Data { get; set; }
    }

    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(byte[]);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) => new SvgImage { Data = (byte[])value };
    }
}

namespace DevExpress.LookAndFeel
{
    public static class DXSkinColors
    {
        public static class FillColors
        {
            /// <summary>
            /// A fixed colour here; DevExpress takes it from the active skin.
            /// </summary>
            public static Color Question => Color.LightSkyBlue;
        }
    }
}
