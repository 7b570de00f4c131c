using DevExpress.XtraEditors.Controls;

internal sealed class EditorStrings : Localizer
{
	public override string GetLocalizedString(StringId id)
	{
		return base.GetLocalizedString(id);
	}
}
