/*
 * Carries one recorded movement, with initializers that fill most members. It gets a fresh
 * identifier, and Oids-derived references for employee, movement type, device, user, door and
 * direction. Approval flags start true. Day, Month and Year start at zero and are not derived from
 * Date, so callers must keep them consistent.
 */
using System;
using time.track.utils.Shared;

namespace time.track.logic.Dtos
{
    public class MovementDto
    {
        /// <summary>
        /// Guid.NewGuid runs on each construction, so every instance gets a distinct id unless a
        /// caller overwrites it, for example when mapping an existing row.
        /// </summary>
        public Guid IdMoviments { get; set; } = Guid.NewGuid();
        public Guid IdEmployee { get; set; } = Guid.Parse(Oids.oidEmployee);
        /// <summary>
        /// Comes from SharedUtils.GetMinimunDate at construction, whereas DateAdd captures
        /// DateTime.Now.
        /// </summary>
        public DateTime Date { get; set; } = SharedUtils.GetMinimunDate();
        public int Day { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public Guid MovimentType { get; set; } = Guid.Parse(Oids.oidMovimentsTypeEntryWork);
        public Guid Device { get; set; } = Guid.Parse(Oids.oidDevices);
        public string Photo { get; set; } = string.Empty;
        public string Justification { get; set; } = string.Empty;
        public bool Ignored { get; set; } = false;
        public bool ManuallyClassified { get; set; } = false;
        public Nullable<Guid> IdUser { get; set; } = Guid.Parse(Oids.oidUsers);
        public string WorkCode { get; set; } = "0";
        /// <summary>
        /// IdUserJust and IdZones have no initializer and start null, unlike IdUser.
        /// </summary>
        public Nullable<Guid> IdUserJust { get; set; }
        public int AprovmentLevel { get; set; } = 1;
        public string JustificationObs { get; set; } = string.Empty;
        /// <summary>
        /// Local clock time at the moment the object is created, so two instances built at
        /// different moments differ here.
        /// </summary>
        public DateTime DateAdd { get; set; } = DateTime.Now;
        public Nullable<Guid> IdZones { get; set; }
        public Nullable<int> InsertType { get; set; } = 0;
        /// <summary>
        /// Coordinates start at 0 rather than null, so a zero pair cannot be told apart from an
        /// unset location.
        /// </summary>
        public Nullable<double> Latitude { get; set; } = 0;
        public Nullable<double> Longitude { get; set; } = 0;
        public Nullable<int> AutomaticInOut { get; set; } = 0;
        public Nullable<bool> Approved { get; set; } = true;
        public string InfoString { get; set; } = string.Empty;
        public Nullable<Guid> IdDoor { get; set; } = Guid.Parse(Oids.oidDoors);
        public Nullable<Guid> IdMovimentsDirection { get; set; } = Guid.Parse(Oids.oidMovimentsDirectionEntryExit);
        /// <summary>
        /// DoorID and EventType default to -1, while IdDoor holds a separate Guid reference.
        /// </summary>
        public Nullable<int> DoorID { get; set; } = -1;
        public Nullable<bool> IsTimeMoviment { get; set; } = true;
        public Nullable<bool> IsAccessMoviment { get; set; } = true;
        public Nullable<bool> ApprovedBySuperior { get; set; } = true;
        public Nullable<int> EventType { get; set; } = -1;
        public string DescriptionA { get; set; } = string.Empty;
        public string DescriptionB { get; set; } = string.Empty;
        public string DescriptionC { get; set; } = string.Empty;
        public string DescriptionD { get; set; } = string.Empty;
        public string DescriptionE { get; set; } = string.Empty;
        public Nullable<bool> IgnoreToBreakTime { get; set; } = false;
        public string StreetName { get; set; } = string.Empty;
        public Nullable<bool> SentToEticadata { get; set; } = false;
        public Nullable<bool> DriveMovement { get; set; } = false;
        public Nullable<bool> Exported { get; set; } = false;
    }
}
