/*
 * Describes a user record. idUsers is marked as the key, the properties before the NotMapped group
 * take part in database mapping, and the NotMapped ones carry per-request data such as tokens and
 * are left out of that mapping.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using time.track.logic;

namespace time.track.logic.Dtos
{
    public class UserDto
    {
        /// <summary>
        /// KeyAttribute marks idUsers as the entity key for mapping and validation tools that read
        /// DataAnnotations.
        /// </summary>
        [Key()]
        public Guid idUsers { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string username { get; set; }        
        public string usernameAD { get; set; }
        public string password { get; set; }
        public bool active { get; set; }
        public string phone { get; set; }
        public Guid idEmployees { get; set; }
        public bool automaticApproval { get; set; }
        public bool changePasswordNextLogin { get; set; }
        /// <summary>
        /// This is an int, not a bool, so it can hold more than two states.
        /// </summary>
        public int adminApproval { get; set; }
        public bool need2FA { get; set; }
        public bool allReasonsAvailable { get; set; }
        public bool allScalesAvailable { get; set; }
        public bool allSectorsAvailable { get; set; }
        public bool allowCloseTasks { get; set; }
        public bool showAllTasks { get; set; }
        public bool showAllSectorOnSectorsAddMovements { get; set; }
        public bool notAppearOnSectorsAddMovements { get; set; }
        /// <summary>
        /// The three timestamps are nullable, so an unset value reads as null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public DateTime? deletedAt { get; set; }

        // campos nŲo mapeados na DB
        [NotMapped]
        public string RefreshToken { get; set; }
        [NotMapped]
        public string AccessToken { get; set; }
        [NotMapped]
        public int ExpireInSeconds { get; set; }
        [NotMapped]
        public string Client { get; set; }
    }
}
