namespace time.track
{
    /// <summary>
    /// The texts the task reports put above their lists.
    /// </summary>
    public static class BLLQueryTaskManagements
    {
        /// <summary>
        /// The title of the tasks' tree: the company's name of the program's parameters.
        /// </summary>
        public static string HeaderTitleCompany()
        {
            string company = Parametro.appLogic.Logic.Parameters.ParametersDto.CompanyName;
            return string.IsNullOrEmpty(company) ? FormMain.resources.GetString("All") : company;
        }
    }
}
