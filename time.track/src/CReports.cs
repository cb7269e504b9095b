using System.Collections.Generic;
using time.track.logic;

namespace time.track.utils
{
	/// <summary>
	/// The report screens' access: 2 when the logged user holds the function of the report (the
	/// same function the portal's page of the report asks), 1 otherwise (the screen then asks a
	/// password first).
	/// </summary>
	public static class CReports
	{
		private static readonly Dictionary<string, string> reportFunctions = new Dictionary<string, string>
		{
			{ "ProofOfLifeReportStatistics", "6ed1555a-481d-41e7-aee1-a5eea3c4b843" },
			{ "ProofOfLifeReport", "6ed1555a-481d-41e7-aee1-a5eea3c4b844" },
			{ "ProofOfLifeReportEmployees", "6ed1555a-481d-41e7-aee1-a5eea3c4b845" },
		};

		public static int gereReportAccess(AutUser user, string report)
		{
			string idFunction;
			if (user != null && reportFunctions.TryGetValue(report, out idFunction) &&
				(user.UserFunctions.ContainsKey(idFunction) || user.RolesFunctions.ContainsKey(idFunction)))
			{
				return 2;
			}
			return 1;
		}
	}
}
