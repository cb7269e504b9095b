// The completed-event delegates and arguments of the WSPrimavera client (its asynchronous calls),
// and the records its calls send and return.

namespace time.track.wsPrimavera {

    /// <summary>
    /// Handlers of this type receive the finished employee list call. The sender is whatever object
    /// raises the event, and e carries the result, the error, the cancel flag and the caller's
    /// state object.
    /// </summary>
    public delegate void GetListaFuncionariosCompletedEventHandler(object sender, GetListaFuncionariosCompletedEventArgs e);

    public partial class GetListaFuncionariosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the call's raw return values as an object array. Only element 0 is read, by
        /// Result.
        /// </summary>
        private object[] results;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create these arguments.
        /// The base class keeps the exception, the cancel flag and the user state.
        /// </summary>
        internal GetListaFuncionariosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            // The array reference is kept as passed, with no check for null or length here. Such
            // problems surface only when Result is read.
            this.results = results;
        }

        /// <summary>
        /// Reading this property is the only way to get the returned table.
        /// </summary>
        public System.Data.DataSet Result {
            get {
                // Throws before any result is touched: a TargetInvocationException wrapping Error
                // if the call failed, or an InvalidOperationException if it was cancelled.
                // Handlers should check Error and Cancelled first or read Result inside a try.
                this.RaiseExceptionIfNecessary();
                // A null element gives a null DataSet. An element of another type throws an
                // InvalidCastException, and a null or empty results array throws too.
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the AT employee list call. It differs from the others in returning
    /// typed records instead of a DataSet.
    /// </summary>
    public delegate void GetListaFuncionariosATCompletedEventHandler(object sender, GetListaFuncionariosATCompletedEventArgs e);

    public partial class GetListaFuncionariosATCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Element 0 is expected to hold a FuncionarioAT array.
        /// </summary>
        private object[] results;

        internal GetListaFuncionariosATCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Returns the stored array itself, so a handler that changes an element changes what every
        /// later read of Result sees.
        /// </summary>
        public FuncionarioAT[] Result {
            get {
                // Same guard as the other Result getters: an error or a cancellation throws here.
                this.RaiseExceptionIfNecessary();
                // The cast succeeds only for a FuncionarioAT array or null. Null means no array
                // was returned, as opposed to an empty list.
                return ((FuncionarioAT[])(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the professional category list call.
    /// </summary>
    public delegate void GetListaCategoriasProfissionaisCompletedEventHandler(object sender, GetListaCategoriasProfissionaisCompletedEventArgs e);

    public partial class GetListaCategoriasProfissionaisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListaCategoriasProfissionaisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Same pattern as the employee list: a table from element 0, after the error check.
        /// </summary>
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the contract list call.
    /// </summary>
    public delegate void GetListaContratosCompletedEventHandler(object sender, GetListaContratosCompletedEventArgs e);

    public partial class GetListaContratosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListaContratosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// Returns a DataSet, so the caller must know the table and column names the service sends.
        /// </summary>
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the nationality list call.
    /// </summary>
    public delegate void GetListaNacionalidadesCompletedEventHandler(object sender, GetListaNacionalidadesCompletedEventArgs e);

    public partial class GetListaNacionalidadesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListaNacionalidadesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the extra-hours type list call.
    /// </summary>
    public delegate void GetListaTipoHorasExtraCompletedEventHandler(object sender, GetListaTipoHorasExtraCompletedEventArgs e);

    public partial class GetListaTipoHorasExtraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListaTipoHorasExtraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the absence type list call.
    /// </summary>
    public delegate void GetListaTipoFaltasCompletedEventHandler(object sender, GetListaTipoFaltasCompletedEventArgs e);

    public partial class GetListaTipoFaltasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListaTipoFaltasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the establishment list call.
    /// </summary>
    public delegate void GetListaEstabelecimentosCompletedEventHandler(object sender, GetListaEstabelecimentosCompletedEventArgs e);

    public partial class GetListaEstabelecimentosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListaEstabelecimentosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the department list call.
    /// </summary>
    public delegate void GetListaDepartamentosCompletedEventHandler(object sender, GetListaDepartamentosCompletedEventArgs e);

    public partial class GetListaDepartamentosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListaDepartamentosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The first of the write calls, whose result is a bool instead of a DataSet.
    /// </summary>
    public delegate void UpdateHoraExtraCompletedEventHandler(object sender, UpdateHoraExtraCompletedEventArgs e);

    public partial class UpdateHoraExtraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateHoraExtraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// A false result and a thrown exception are different outcomes. False comes back from a
        /// call that completed, while a failure throws from this getter.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing a null element throws a NullReferenceException, and a boxed value of
                // another type throws an InvalidCastException, so element 0 must hold a bool.
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for inserting one extra-hours record.
    /// </summary>
    public delegate void InsertHoraExtraCompletedEventHandler(object sender, InsertHoraExtraCompletedEventArgs e);

    public partial class InsertHoraExtraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal InsertHoraExtraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the batch insert. Its result is one bool for the whole batch.
    /// </summary>
    public delegate void InsertHorasExtrasCompletedEventHandler(object sender, InsertHorasExtrasCompletedEventArgs e);

    public partial class InsertHorasExtrasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal InsertHorasExtrasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// A single bool, so this result cannot tell which records of the batch were affected.
        /// </summary>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The batch counterpart for absences. It also returns a single bool.
    /// </summary>
    public delegate void InsertFaltasCompletedEventHandler(object sender, InsertFaltasCompletedEventArgs e);

    public partial class InsertFaltasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal InsertFaltasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for deleting an extra-hours record.
    /// </summary>
    public delegate void DeleteHoraExtraCompletedEventHandler(object sender, DeleteHoraExtraCompletedEventArgs e);

    public partial class DeleteHoraExtraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal DeleteHoraExtraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for updating an absence.
    /// </summary>
    public delegate void UpdateFaltaCompletedEventHandler(object sender, UpdateFaltaCompletedEventArgs e);

    public partial class UpdateFaltaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal UpdateFaltaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for inserting one absence.
    /// </summary>
    public delegate void InsertFaltaCompletedEventHandler(object sender, InsertFaltaCompletedEventArgs e);

    public partial class InsertFaltaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal InsertFaltaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for deleting an absence.
    /// </summary>
    public delegate void DeleteFaltaCompletedEventHandler(object sender, DeleteFaltaCompletedEventArgs e);

    public partial class DeleteFaltaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal DeleteFaltaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the holiday list call.
    /// </summary>
    public delegate void GetFeriadosCompletedEventHandler(object sender, GetFeriadosCompletedEventArgs e);

    public partial class GetFeriadosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetFeriadosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Like the holiday list, but for the call scoped to an establishment.
    /// </summary>
    public delegate void GetFeriadosEstabelecimentoCompletedEventHandler(object sender, GetFeriadosEstabelecimentoCompletedEventArgs e);

    public partial class GetFeriadosEstabelecimentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetFeriadosEstabelecimentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the vacation list call.
    /// </summary>
    public delegate void GetFeriasCompletedEventHandler(object sender, GetFeriasCompletedEventArgs e);

    public partial class GetFeriasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetFeriasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// The handler shape for the marital status list call.
    /// </summary>
    public delegate void GetListaEstadoCivilCompletedEventHandler(object sender, GetListaEstadoCivilCompletedEventArgs e);

    public partial class GetListaEstadoCivilCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetListaEstadoCivilCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <summary>
        /// The last DataSet getter, with the same error-first rule.
        /// </summary>
        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// An absence as InsertFaltas sends it: the fields of one InsertFalta call.
    /// </summary>
    public partial class Falta {
        /// <summary>
        /// A public field with no validation. It is null until set.
        /// </summary>
        public string numerofuncionario;
        /// <summary>
        /// A DateTime is a value type, so an unset date is DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime data;
        public string codfalta;
        /// <summary>
        /// A float keeps about seven significant digits, so long decimal times are rounded when
        /// stored here.
        /// </summary>
        public float tempo;
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool excluirDoProc;
        /// <summary>
        /// This flag has no counterpart in HoraExtra.
        /// </summary>
        public bool excluirDaEst;
        /// <summary>
        /// Free text that may be left null.
        /// </summary>
        public string observacoes;
    }

    /// <summary>
    /// An extra-hours record as InsertHorasExtras sends it: the fields of one InsertHoraExtra call.
    /// </summary>
    public partial class HoraExtra {
        /// <summary>
        /// Same field name and type as in Falta, so both record kinds name the employee the same
        /// way.
        /// </summary>
        public string numerofuncionario;
        public System.DateTime data;
        /// <summary>
        /// The extra-hours type code, where Falta has codfalta instead.
        /// </summary>
        public string codhoraextra;
        /// <summary>
        /// Single precision, like Falta.tempo.
        /// </summary>
        public float tempo;
        public bool excluirDoProc;
        /// <summary>
        /// May be null, like the Falta field.
        /// </summary>
        public string observacoes;
    }

    /// <summary>
    /// An employee as GetListaFuncionariosAT returns it (found by code and name).
    /// </summary>
    public partial class FuncionarioAT {
        /// <summary>
        /// Both fields are plain public strings, and either may come back null.
        /// </summary>
        public string codigo;
        /// <summary>
        /// Only the code and the name are carried for each employee.
        /// </summary>
        public string nome;
    }
}
