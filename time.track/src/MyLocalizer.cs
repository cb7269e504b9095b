/*
 * Replaces a fixed set of DevExpress editor interface strings with Portuguese text. This covers
 * the OK and Cancel buttons, radio group defaults, control menu commands and date popup buttons.
 * Ids that are not listed fall through to the base localizer.
 */
using DevExpress.XtraEditors.Controls;

namespace time.track
{
	public class MyLocalizer : Localizer
	{
		public override string GetLocalizedString(StringId id)
		{
			// Each case assigns a value and breaks, so the single return below hands back
			// whichever text was chosen.
			string result;
			switch (id)
			{
			case StringId.RadioGroupDefaultItemCaption:
				result = "item";
				break;
			case StringId.RadioGroupDefaultItemDescription:
				result = "descrição";
				break;
			case StringId.MenuItemDescription:
				result = "descrição";
				break;
			case StringId.OK:
				result = "ok";
				break;
			case StringId.Cancel:
				result = "cancelar";
				break;
			case StringId.PopupEditFormFieldCaption_RadioGroup:
				result = "grupo de opções";
				break;
			case StringId.AccordionWithoutColumnsStatusText:
				result = "Texto de Estado";
				break;
			case StringId.ClassicPopupMenuDragText:
				result = "Arraste para Adicionar Botões";
				break;
			case StringId.ControlMenuClose:
				result = "Fechar";
				break;
			case StringId.ControlMenuMove:
				result = "Mover";
				break;
			case StringId.ControlMenuRestore:
				result = "Restaurar";
				break;
			case StringId.ControlMenuSize:
				result = "Aumentar";
				break;
			case StringId.DatePopupNoneButtonCaption:
				result = "Nenhum";
				break;
			case StringId.DatePopupTodayButtonCaption:
				result = "Hoje";
				break;
			default:
				// Unlisted ids get the base class text rather than a blank, so strings not
				// translated here still show the library's default.
				result = base.GetLocalizedString(id);
				break;
			}
			return result;
		}
	}
}
