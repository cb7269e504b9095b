/*
 * Gives Portuguese labels to four find-panel strings of the DevExpress tree list and defers all
 * other ids to the base class.
 */
using DevExpress.XtraTreeList.Localization;

namespace time.track
{
	public class MyTreeListLocalizer : TreeListLocalizer
	{
		public override string GetLocalizedString(TreeListStringId id)
		{
			string result;
			if (id == TreeListStringId.FindControlClearButton)
			{
				result = "Limpar";
			}
			else if (id == TreeListStringId.FindControlFindButton)
			{
				result = "Procurar";
			}
			else if (id == TreeListStringId.FindControlFindNullPrompt)
			{
				result = "digite texto para pesquisar...";
			}
			else if (id != TreeListStringId.FindControlHideFindButton)
			{
				result = base.GetLocalizedString(id);
			}
			else
			{
				result = "Ocultar";
			}
			return result;
		}
	}
}
