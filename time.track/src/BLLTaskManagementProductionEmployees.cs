namespace time.track
{
    /// <summary>
    /// The texts the production per employee report puts above its lists.
    /// </summary>
    public static class BLLTaskManagementProductionEmployees
    {
        /// <summary>
        /// The company's name of the program's parameters (the same in every language).
        /// </summary>
        public static string FillCompanyNameEmployees(string language)
        {
            return BLLQueryTaskManagements.HeaderTitleCompany();
        }
    }
}
