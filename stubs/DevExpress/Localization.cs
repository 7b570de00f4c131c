// Stand-in for DevExpress's localizers: each Active localizer gives a text for an id, by default the id's name.
namespace DevExpress.XtraEditors.Controls
{
    public enum StringId
    {
    }

    public class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();

        public virtual string GetLocalizedString(StringId id)
        {
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
    }

    public class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();

        public virtual string GetLocalizedString(GridStringId id)
        {
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraBars.Localization
{
    public enum BarString
    {
    }

    public class BarLocalizer
    {
        public static BarLocalizer Active { get; set; } = new BarLocalizer();

        public virtual string GetLocalizedString(BarString id)
        {
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId
    {
    }

    public class PreviewLocalizer
    {
        public static PreviewLocalizer Active { get; set; } = new PreviewLocalizer();

        public virtual string GetLocalizedString(PreviewStringId id)
        {
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraLayout.Localization
{
    public enum LayoutStringId
    {
    }

    public class LayoutLocalizer
    {
        public static LayoutLocalizer Active { get; set; } = new LayoutLocalizer();

        public virtual string GetLocalizedString(LayoutStringId id)
        {
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraReports.Localization
{
    public enum ReportStringId
    {
    }

    public class ReportLocalizer
    {
        public static ReportLocalizer Active { get; set; } = new ReportLocalizer();

        public virtual string GetLocalizedString(ReportStringId id)
        {
            return id.ToString();
        }
    }
}
