using DevExpress.XtraLayout.Localization;

internal sealed class LayoutStringLocalizer : LayoutLocalizer
{
	public override string GetLocalizedString(LayoutStringId id)
	{
		return base.GetLocalizedString(id);
	}
}
