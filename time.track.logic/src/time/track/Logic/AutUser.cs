using System;
using System.Collections;
using System.Data;
using time.track.utils;

namespace time.track.logic
{
    /// <summary>
    /// Defini as informaeos do utilizador com acesso ao programa
    /// </summary>
    public class AutUser
    {
        #region Campos

        /// <summary>
        /// Id Utilizador logged on
        /// </summary>
        private readonly string _idUser;

        /// <summary>
        /// Id Employee
        /// </summary>
        private readonly string _idEmployee;

        /// <summary>
        /// Login Utilizaodo logged on
        /// </summary>
        private readonly string _login;

        /// <summary>
        /// Hashtable com Funcoes dos utilizadores
        /// </summary>
        private readonly Hashtable _userFunctions;

        /// <summary>
        /// Hashtable com Roles dos utilizadores
        /// </summary>
        private readonly Hashtable _userRoles;

        /// <summary>
        /// Hashtable com Roles de Funcoes dos utilizadores
        /// </summary>
        private readonly Hashtable _rolesFunctions;

        /// <summary>
        /// Utilizador apenas tem permissoes de leitura
        /// </summary>
        private readonly bool _onlyIsData;

        /// <summary>
        /// Copied from the constructor argument and exposed read-only; nothing in this class reads
        /// it.
        /// </summary>
        private readonly bool _adminApproval;

        private readonly bool _automaticApproval;

        /// <summary>
        /// Require double authentication 
        /// </summary>
        private readonly bool _need2FA;
        
        #endregion Campos 
        
        #region Propriedades

        /// <summary>
        /// UserRoles
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public Hashtable UserRoles
        {
           get { return _userRoles;}
        }
        
        /// <summary>
        /// Login
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public string Login
        {
            get { return _login; }
        }

        /// <summary>
        /// UserID
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public string IdUser
        {
            get { return _idUser; }
        }

        /// <summary>
        /// EmployeeID
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public string IdEmployee
        {
            get { return _idEmployee; }
        }

        /// <summary>
        /// UserFunctions
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public Hashtable UserFunctions
        {
            get { return _userFunctions; }   
        }

        public Hashtable RolesFunctions
        {
           get{return _rolesFunctions;}
        }

        // ReSharper disable once UnusedMember.Global
        public bool OnlyIsData { get { return _onlyIsData; } }

        /// <summary>
        /// Read-only flag fixed at construction, unlike the settable visibility flags below.
        /// </summary>
        public bool AdminApproval
        {
            get { return _adminApproval; }
        }

        public bool AutomaticApproval
        {
            get { return _automaticApproval; }
        }

        public bool Need2FA
        {
            get { return _need2FA; }
        }
        
        /// <summary>
        /// These flags are settable after construction, so callers may change them on a live user
        /// object.
        /// </summary>
        public bool AllReasonsAvailable { set; get; }
        public bool AllSectorsAvailable { set; get; }
        public bool AllScalesAvailable { set; get; }

        public bool ShowAllTasks { set; get; }

        public bool AllowCloseTasks { set; get; }

        /// <summary>
        /// Apresentar Todos os setores ao adicionar movimentos na ferramenta Cassificar Movimentos /  Calcular Horas  
        /// </summary>       
        public bool ShowAllSectorOnSectorsAddMovements { set; get; }

        /// <summary>
        /// Não aparecer nas ferramenta Cassificar Movimentos / Calcular Horas - Setores ao adicionar movimentos.
        /// </summary>
        public bool NotAppearOnSectorsAddMovements { set; get; }

        #endregion Propriedades
 
        #region Construtores

        /// <summary>
        /// Construtor 
        /// </summary>
        /// <param name="idUser"></param>
        /// <param name="login"></param>
        /// <param name="userRoles"></param>
        /// <param name="userFunctions"></param>
        /// <param name="rolesFunctions"></param>
        /// <param name="onlyIsData"></param>
        public AutUser(string idUser, string login, System.Data.DataTable userRoles, System.Data.DataTable userFunctions, System.Data.DataTable rolesFunctions, bool onlyIsData, bool automaticApproval,
            // ReSharper disable once FlagArgument
            bool adminApproval, string idEmployee, bool need2FA, bool allReasonsAvailable,
            // ReSharper disable once FlagArgument
            bool allSectorsAvailable,
            // ReSharper disable once FlagArgument
                       bool allScalesAvailable,
            // ReSharper disable once FlagArgument
            bool showAllTasks ,
            // ReSharper disable once FlagArgument
            bool allowCloseTasks,
            // ReSharper disable once FlagArgument
            bool showAllSectorOnSectorsAddMovements,
            // ReSharper disable once FlagArgument
            bool notAppearOnSectorsAddMovements
         )
        {            
            // Ids and login are stored as passed; no null or empty check is made here.
            _idEmployee = idEmployee;
            _idUser = idUser;
            _login = login;
                     
            // Each table becomes a Hashtable keyed by id; a null table yields an empty Hashtable,
            // never null.
            _userFunctions = BuildUserFunctions(userFunctions);
            _userRoles = BuildUserRoles(userRoles);
            _rolesFunctions = BuildRolesFunctions(rolesFunctions);
            _onlyIsData = onlyIsData;   
            _automaticApproval = automaticApproval;
            _adminApproval = adminApproval;

            _need2FA = need2FA;

            AllReasonsAvailable = allReasonsAvailable;
            AllSectorsAvailable = allSectorsAvailable;
            AllScalesAvailable = allScalesAvailable;
            ShowAllTasks = showAllTasks;
            AllowCloseTasks = allowCloseTasks;
            ShowAllSectorOnSectorsAddMovements = showAllSectorOnSectorsAddMovements;
            NotAppearOnSectorsAddMovements = notAppearOnSectorsAddMovements;
        }

        #endregion 
        
        #region Metodos

        /// <summary>
        /// Keys are the idFunctions text and values are Function objects; the first row wins when
        /// an id repeats.
        /// </summary>
        private Hashtable BuildUserFunctions(System.Data.DataTable userFunctions)
        {
            Hashtable rc = new Hashtable();

            if(userFunctions==null) return rc;

            foreach (DataRow t in userFunctions.Rows)
            {
                // Column lookups throw if the table lacks idFunctions, name or description, and a
                // DBNull value becomes an empty string.
                string idFunctions = t["idFunctions"].ToString();
                string name = t["name"].ToString();
                string description = t["description"].ToString();

                // Duplicate ids are skipped rather than raising the exception Hashtable.Add would
                // throw.
                if (!rc.ContainsKey(idFunctions))
                {
                    rc.Add(idFunctions, new Function(idFunctions, name, description));
                }
            }

            return rc;
        }

        /// <summary>
        /// Keys are the idRoles text and values are Role objects; the first row wins when an id
        /// repeats.
        /// </summary>
        private Hashtable BuildUserRoles(System.Data.DataTable userRoles)
        {
            Hashtable rc = new Hashtable();

            if(userRoles==null)return rc;

            foreach (DataRow t in userRoles.Rows)
            {
                string idRoles = t["idRoles"].ToString();
                string name = t["name"].ToString();
                string description = t["description"].ToString();
                // Every role built from this table is marked as a system role regardless of the
                // row data.
                const bool isSystem = true;

                if (!rc.ContainsKey(idRoles))
                {
                    rc.Add(idRoles, new Role(idRoles, name, description, isSystem));
                }
            }

            return rc;
        }

        /// <summary>
        /// Built the same way as the user functions but from the roles-to-functions table, keyed by
        /// idFunctions.
        /// </summary>
        private Hashtable BuildRolesFunctions(System.Data.DataTable rolesFunctions)
        {
            Hashtable rc = new Hashtable();

            if (rolesFunctions == null) return rc;

            foreach (DataRow t in rolesFunctions.Rows)
            {
                string idFunctions = t["idFunctions"].ToString();
                string name = t["name"].ToString();
                string description = t["description"].ToString();

                if (!rc.ContainsKey(idFunctions))
                {
                    rc.Add(idFunctions, new Function(idFunctions,name, description));
                }
            }

            return rc;
        }

        #endregion Metodos
    }

    /// <summary>
    /// Class Functions
    /// </summary>
    public class Function
    {
        #region Enums
        
        /// <summary>
        /// Enum UserFunctions
        /// </summary>
        public enum UserFunctions
        {
            // ReSharper disable once InconsistentNaming
            FULL_CONTROL = 1, // FULL_CONTROL
            // ReSharper disable once InconsistentNaming
            READ_ONLY = 2 // READ_ONLY
        }
        
        #endregion Enums

        #region Campos

        /// <summary>
        /// Id da Funcao
        /// </summary>
        private readonly string _idFunctions;

        /// <summary>
        /// Nome da Funcao
        /// </summary>
        private readonly string _name;

        /// <summary>
        /// Descricao da Funcao
        /// </summary>
        private readonly string _description;

        /// <summary>
        /// UserRole da Funcao
        /// </summary>
        private readonly UserFunctions _userFunction;

        #endregion Campos

        #region Propriedades

        /// <summary>
        /// Gets UserFuncion
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public UserFunctions UserFuncion
        {
            get { return _userFunction; }
        }

        /// <summary>
        /// Gets IdFunctions
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public string IdFunctions
        {
            get { return _idFunctions; }
        }

        /// <summary>
        /// Gets Name
        /// </summary>
        public string Name {
            get { return _name; } }

        /// <summary>
        /// Gets Description
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public string Description {
            get { return _description; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="idFunctions"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        public Function(string idFunctions, string name, string description)
        {
            // The enum value is derived once here from the id, so the stored kind never changes
            // after construction.
            _idFunctions = idFunctions;
            _name = name;
            _description = description;

            _userFunction = GetUserFunctions(idFunctions);
        }

        /// <summary>
        /// Get Functions
        /// </summary>
        /// <param name="idFunctions"></param>
        /// <returns></returns>
        private UserFunctions GetUserFunctions(string idFunctions)
        {
            // Comparison is exact and case-sensitive ordinal string equality, so an id differing
            // only in letter case does not match.
            const string full_control = "b747f53c-2d7c-48df-be4f-5648aa5807dd"; // FULL_CONTROL
            const string read_only = "7231ca01-e3fe-4162-8fbb-e8945fc0db81"; // READ_ONLY
            
            // Any id other than the read-only one, including null or empty, maps to FULL_CONTROL.
            if (idFunctions == full_control) return UserFunctions.FULL_CONTROL;

            // Only the single read-only id yields READ_ONLY; every unknown id falls back to
            // FULL_CONTROL.
            return idFunctions == read_only ? UserFunctions.READ_ONLY : UserFunctions.FULL_CONTROL;
        }

        #endregion
    }

    /// <summary>
    /// Class Roles
    /// </summary>
    public class Role
    {
        #region Enums
        
        /// <summary>
        /// Enum UserRoles
        /// </summary>
        public enum UserRoles
        {
            // ReSharper disable once InconsistentNaming
            ADMIN = 1, // ADMIN
            // ReSharper disable once InconsistentNaming
            FUNC = 2, // FUNC
            // ReSharper disable once InconsistentNaming
            MANAG = 3, // MANAG
            // ReSharper disable once InconsistentNaming
            RHMANAG = 4, // RHMANAG

            // ReSharper disable once InconsistentNaming
            MANAGER_ABSENCES_VACATIONS = 5, // MANAG_ABSENCES_VACATIONS (Gestor de Aprovação de Ausências e Férias)

            // ReSharper disable once InconsistentNaming
            REGMANAGER = 6 // REG MANG
        }

        #endregion Enums

        #region Fields

        /// <summary>
        /// Id da Role
        /// </summary>
        private readonly string _idRoles;

        /// <summary>
        /// Name da Role
        /// </summary>
        private readonly string _name;

        /// <summary>
        /// Description da Role
        /// </summary>
        private readonly string _description;

        /// <summary>
        /// Define se Role e de sistema
        /// </summary>
        private readonly bool _isSystem;

        /// <summary>
        /// UserRole da Role
        /// </summary>
        private readonly UserRoles _userRole;

        #endregion

        #region Properties

        /// <summary>
        /// Gets UserRole
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public UserRoles UserRole {
            get { return _userRole; } }

        /// <summary>
        /// Gets IdRoles
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public string IdRoles { get { return _idRoles; }
        }

        /// <summary>
        /// Gets Name
        /// </summary>
        public string Name { get { return _name; }
        }

        /// <summary>
        /// Gets Description
        /// </summary>
        // ReSharper disable once UnusedMember.Global
        public string Description { get { return _description; }
        }

        #endregion

        #region Public Constructor

        /// <summary>
        /// Public Constructor
        /// </summary>
        /// <param name="idRoles"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="isSystem"></param>
        public Role(string idRoles, string name, string description, bool isSystem)
        {
            // The role kind is derived from the id at construction and is not recalculated.
            _idRoles = idRoles;
            _name = name;
            _description = description;
            _isSystem = isSystem;
            _userRole = GetUserRole(idRoles);
        }

        /// <summary>
        /// Get Role
        /// </summary>
        /// <param name="idRoles"></param>
        /// <returns></returns>
        private UserRoles GetUserRole(string idRoles)
        {
            const string admin = Oids.oidRolesAdmin; // ADMIN
            const string func = Oids.oidRolesEmployee; // FUNC
            const string manag = Oids.oidRolesManager; // MANAG
            const string rhmanag = Oids.oidRolesManagerRH; // RHMANAG
            const string MANAG_ABSENCES_VACATIONS = Oids.oidRolesManagerAbsences; // MANAGER_ABSENCES_VACATIONS (Gestor de Aprovação de Ausências e Férias)
            const string REGMANAGER = Oids.oidRolesRegisterManager; // REG MANAG

            // Exact case-sensitive matches only; the checks are independent, so their order does
            // not affect the result.
            if (idRoles == admin) return UserRoles.ADMIN;

            if (idRoles == func) return UserRoles.FUNC;

            if (idRoles == manag) return UserRoles.MANAG;

            if (idRoles == rhmanag) return UserRoles.RHMANAG;

            if (idRoles == MANAG_ABSENCES_VACATIONS) return UserRoles.MANAGER_ABSENCES_VACATIONS;

            if (idRoles == REGMANAGER) return UserRoles.REGMANAGER;

            // An unrecognised, null or empty id falls back to FUNC rather than raising an error.
            return UserRoles.FUNC;
        }

        #endregion Public Constructor
    }
}
