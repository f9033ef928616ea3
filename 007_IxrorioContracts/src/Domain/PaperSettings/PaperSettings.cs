/*
 * Page and font settings for printed output. Paper and Orientation are plain ints; LayoutTheme
 * parses Orientation into PageOrientation and reads a null Margin as zero.
 */
namespace Ixrorio.Contracts.Domain.PaperSettings
{
    public class PaperSettings
    {
        public int Paper { get; set; }

        public int Orientation { get; set; }

        public decimal? Margin { get; set; }

        public string Font { get; set; }

        public double FontSize { get; set; }

        public double FontSizeMinimum { get; set; }

        public double FontSizeMaximum { get; set; }

        public double Gap { get; set; }

        public bool ReprintHeader { get; set; }

        public bool PrintOptionInHeader { get; set; }

        public bool ShowNumber { get; set; }

        public bool IncludeSignatureLine { get; set; }

        public bool PrintDateInFooter { get; set; }
    }
}
