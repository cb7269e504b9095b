namespace time.track.wsPrimavera {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WSPrimaveraSoap", Namespace="http://tempuri.org/")]
    public class WSPrimavera : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetListaFuncionariosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaFuncionariosATOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaCategoriasProfissionaisOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaContratosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaNacionalidadesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaTipoHorasExtraOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaTipoFaltasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaEstabelecimentosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaDepartamentosOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateHoraExtraOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertHoraExtraOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertHorasExtrasOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFaltasOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteHoraExtraOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateFaltaOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertFaltaOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteFaltaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFeriadosOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFeriadosEstabelecimentoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFeriasOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaEstadoCivilOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WSPrimavera() {
        }
        
        /// <remarks/>
        public new string Url {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                return null;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            get {
                return true;
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            set {
            }
        }
        
        /// <remarks/>
        public event GetListaFuncionariosCompletedEventHandler GetListaFuncionariosCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaFuncionariosATCompletedEventHandler GetListaFuncionariosATCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaCategoriasProfissionaisCompletedEventHandler GetListaCategoriasProfissionaisCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaContratosCompletedEventHandler GetListaContratosCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaNacionalidadesCompletedEventHandler GetListaNacionalidadesCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaTipoHorasExtraCompletedEventHandler GetListaTipoHorasExtraCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaTipoFaltasCompletedEventHandler GetListaTipoFaltasCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaEstabelecimentosCompletedEventHandler GetListaEstabelecimentosCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaDepartamentosCompletedEventHandler GetListaDepartamentosCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event UpdateHoraExtraCompletedEventHandler UpdateHoraExtraCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event InsertHoraExtraCompletedEventHandler InsertHoraExtraCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event InsertHorasExtrasCompletedEventHandler InsertHorasExtrasCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event InsertFaltasCompletedEventHandler InsertFaltasCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event DeleteHoraExtraCompletedEventHandler DeleteHoraExtraCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event UpdateFaltaCompletedEventHandler UpdateFaltaCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event InsertFaltaCompletedEventHandler InsertFaltaCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event DeleteFaltaCompletedEventHandler DeleteFaltaCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetFeriadosCompletedEventHandler GetFeriadosCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetFeriadosEstabelecimentoCompletedEventHandler GetFeriadosEstabelecimentoCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetFeriasCompletedEventHandler GetFeriasCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        public event GetListaEstadoCivilCompletedEventHandler GetListaEstadoCivilCompleted {
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            add {
            }
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            remove {
            }
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaFuncionarios", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaFuncionarios(string codigo, string nome) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaFuncionariosAsync(string codigo, string nome) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaFuncionariosAsync(string codigo, string nome, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaFuncionariosAT", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FuncionarioAT[] GetListaFuncionariosAT(string codigo, string nome) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaFuncionariosATAsync(string codigo, string nome) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaFuncionariosATAsync(string codigo, string nome, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaCategoriasProfissionais", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaCategoriasProfissionais() {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaCategoriasProfissionaisAsync() {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaCategoriasProfissionaisAsync(object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaContratos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaContratos() {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaContratosAsync() {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaContratosAsync(object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaNacionalidades", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaNacionalidades() {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaNacionalidadesAsync() {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaNacionalidadesAsync(object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaTipoHorasExtra", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaTipoHorasExtra() {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaTipoHorasExtraAsync() {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaTipoHorasExtraAsync(object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaTipoFaltas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaTipoFaltas() {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaTipoFaltasAsync() {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaTipoFaltasAsync(object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaEstabelecimentos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaEstabelecimentos() {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaEstabelecimentosAsync() {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaEstabelecimentosAsync(object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaDepartamentos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaDepartamentos() {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaDepartamentosAsync() {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaDepartamentosAsync(object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateHoraExtra", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateHoraExtra(string numerofuncionario, System.DateTime data, string codhoraextra, float tempo, bool excluirDoProc, string observacoes) {
            return true;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateHoraExtraAsync(string numerofuncionario, System.DateTime data, string codhoraextra, float tempo, bool excluirDoProc, string observacoes) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateHoraExtraAsync(string numerofuncionario, System.DateTime data, string codhoraextra, float tempo, bool excluirDoProc, string observacoes, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertHoraExtra", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertHoraExtra(string numerofuncionario, System.DateTime data, string codhoraextra, float tempo, bool excluirDoProc, string observacoes) {
            return true;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertHoraExtraAsync(string numerofuncionario, System.DateTime data, string codhoraextra, float tempo, bool excluirDoProc, string observacoes) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertHoraExtraAsync(string numerofuncionario, System.DateTime data, string codhoraextra, float tempo, bool excluirDoProc, string observacoes, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertHorasExtras", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertHorasExtras(HoraExtra[] horasextras) {
            return true;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertHorasExtrasAsync(HoraExtra[] horasextras) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertHorasExtrasAsync(HoraExtra[] horasextras, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertFaltas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertFaltas(Falta[] faltas) {
            return true;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertFaltasAsync(Falta[] faltas) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertFaltasAsync(Falta[] faltas, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteHoraExtra", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteHoraExtra(string numerofuncionario, System.DateTime data, string codhoraextra) {
            return true;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void DeleteHoraExtraAsync(string numerofuncionario, System.DateTime data, string codhoraextra) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void DeleteHoraExtraAsync(string numerofuncionario, System.DateTime data, string codhoraextra, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateFalta", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateFalta(string numerofuncionario, System.DateTime data, string codfalta, float tempo, bool excluirDoProc, bool excluirDaEst, string observacoes) {
            return true;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateFaltaAsync(string numerofuncionario, System.DateTime data, string codfalta, float tempo, bool excluirDoProc, bool excluirDaEst, string observacoes) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void UpdateFaltaAsync(string numerofuncionario, System.DateTime data, string codfalta, float tempo, bool excluirDoProc, bool excluirDaEst, string observacoes, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertFalta", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertFalta(string numerofuncionario, System.DateTime data, string codfalta, float tempo, bool excluirDoProc, bool excluirDaEst, string observacoes) {
            return true;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertFaltaAsync(string numerofuncionario, System.DateTime data, string codfalta, float tempo, bool excluirDoProc, bool excluirDaEst, string observacoes) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void InsertFaltaAsync(string numerofuncionario, System.DateTime data, string codfalta, float tempo, bool excluirDoProc, bool excluirDaEst, string observacoes, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteFalta", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteFalta(string numerofuncionario, System.DateTime data, string codfalta) {
            return true;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void DeleteFaltaAsync(string numerofuncionario, System.DateTime data, string codfalta) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void DeleteFaltaAsync(string numerofuncionario, System.DateTime data, string codfalta, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFeriados", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFeriados(short ano) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetFeriadosAsync(short ano) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetFeriadosAsync(short ano, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFeriadosEstabelecimento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFeriadosEstabelecimento(string codestabelecimento, short ano) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetFeriadosEstabelecimentoAsync(string codestabelecimento, short ano) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetFeriadosEstabelecimentoAsync(string codestabelecimento, short ano, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFerias", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetFerias(string codfuncionario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> ano) {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetFeriasAsync(string codfuncionario, System.Nullable<int> ano) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetFeriasAsync(string codfuncionario, System.Nullable<int> ano, object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaEstadoCivil", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetListaEstadoCivil() {
            return null;
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaEstadoCivilAsync() {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public void GetListaEstadoCivilAsync(object userState) {
        }
        
        /// <remarks/>
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        public new void CancelAsync(object userState) {
        }
    }
}
