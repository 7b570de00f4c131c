using DevExpress.XtraReports.Localization;

internal sealed class ReportStringLocalizer : ReportLocalizer
{
	public override string GetLocalizedString(ReportStringId id)
	{
		return base.GetLocalizedString(id);
	}
}
