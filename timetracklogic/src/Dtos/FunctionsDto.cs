/*
 * Carries a function's Guid, name and description, using lowercase property names.
 */
using System;

namespace time.track.logic.Dtos
{
    public class FunctionsDto
    {
        public Guid idFunctions { get; set; }
        public string name { get; set; }
        public string description { get; set; }
    }
}
