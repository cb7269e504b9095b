/*
 * Each property looks up its resource key again on every read, so a change of Resx.Culture shows
 * at the next read. The Portuguese text stands in when the lookup yields nothing.
 */
using time.track.logic.Resources.Localization;

namespace time.track
{
	/// <summary>
	/// The texts of the employee screens that name them in Portuguese: each is the program's
	/// resource text of the same meaning in the current language, or the Portuguese text when the
	/// resources hold none.
	/// </summary>
	public static class Traducao
	{
		public static string NomeFuncionario => Text("EmployeeName", "Nome do funcionário");
		public static string EmpSem => Text("UsersWithoutSchedule", "Funcionários sem horário");
		public static string EmpCom => Text("EmployeesWithSchedule", "Funcionários com horário");
		public static string Adicionar => Text("Add", "Adicionar");
		public static string AdicionarTodos => Text("AddAll", "Adicionar todos");
		public static string Remover => Text("Remove", "Remover");
		public static string RemoverTodos => Text("RemoveAll", "Remover todos");
		public static string Sincronizar => Text("Synchronize", "Sincronizar");
		public static string Sair => Text("Exit", "Sair");
		public static string Departamento => Text("Department", "Departamento");
		public static string Chapa => Text("Number", "Chapa");
		public static string ChapaSuperior => Text("SuperiorNumber", "Chapa do superior");
		public static string NomeSuperior => Text("SuperiorName", "Nome do superior");
		public static string MostrarFuncionariosSemSuperior => Text("ShowEmployeesWithoutSuperior", "Mostrar funcionários sem superior");
		public static string Pesquisar => Text("Search", "Pesquisar");
		public static string BotaoExportar => Text("Export", "Exportar");
		public static string Fechar => Text("Close", "Fechar");
		public static string Horario => Text("Schedule", "Horário");
		public static string DataInicio => Text("StartDate", "Data de início");
		public static string DataTermino => Text("EndDate", "Data de término");
		public static string padraoSistema => Text("Default", "Padrão do sistema");

		private static string Text(string name, string portuguese)
		{
			// The culture is passed explicitly, so Resx.Culture, not the thread's UI culture,
			// chooses the language.
			string text = Resx.ResourceManager.GetString(name, Resx.Culture);
			// An empty resource entry counts as missing too, so the label falls back to Portuguese
			// instead of showing blank.
			return string.IsNullOrEmpty(text) ? portuguese : text;
		}
	}
}
