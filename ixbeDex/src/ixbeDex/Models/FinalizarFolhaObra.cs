using System.Collections.Generic;

namespace ixbeDex.Models
{
    /// <summary>
    /// The body sent to the ERP's "finish" URL when a work sheet (task) is closed: the sheet and its
    /// order, the state, the machine cost and one line per employee with labour hours and cost.
    /// </summary>
    public class FinalizarFolhaObra
    {
        public string codSeccao { get; set; }
        public string codExercicio { get; set; }
        public int numDoc { get; set; }
        public string tipoDoc { get; set; }
        public string codSeccao_encomenda { get; set; }
        public string codExercicio_encomenda { get; set; }
        public int numDoc_encomenda { get; set; }
        public string tipoDoc_encomenda { get; set; }
        public string CA_estado { get; set; }
        public string custoMaquina { get; set; }
        public List<FinalizarFolhaObraLines> linesMaoObra { get; set; }
    }

    public class FinalizarFolhaObraLines
    {
        public string codFuncionario { get; set; }
        public string custoMaoObra { get; set; }
        public string quantidadeTempo { get; set; }
    }
}
