/*
 * Data shapes for a query screen. Consulta is one result row about a company's machine.
 * ConsultaFilter and its city and network variants hold the option lists offered for each filter,
 * and ConsultaParams holds the values the user picked. Options are SelectListFilter id/name pairs,
 * while the picked values, including the date range, arrive as plain strings, so they are parsed
 * wherever they are read. Every filter list starts empty rather than null.
 */
using MonitoriaBase.Model.DTO;
using System;
using System.Collections.Generic;

namespace MonitoriaBase.Model.Consulta
{
    /// <summary>
    /// One result row. Cnpj is a long, so any leading zeros of the number are not kept, and
    /// DtOnline is nullable, staying null when no online time is set.
    /// </summary>
    public class Consulta
    {
        public string UserNameSO { get; set; }
        public DateTime DataHoraInformacao { get; set; }
        public long Cnpj { get; set; }
        public string Name { get; set; }
        public string Rede { get; set; }
        public string Bandeira { get; set; }
        public bool IsActive { get; set; }
        public DateTime? DtOnline { get; set; }
        public string UF { get; set; }
        public string SystemFamily { get; set; }

	}

	#region Filter
	public class ConsultaFilter
    {
        public List<SelectListFilter> Produto { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> Modulo { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> VersaoProduto { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> BD { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> VersaoBD { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> SistemaOperacional { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> Edicao { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> VersaoSO { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> Compilacao { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> Bandeira { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> UF { get; set; } = new List<SelectListFilter>();
        public List<SelectListFilter> ServicePack { get; set; } = new List<SelectListFilter>();
    }
    /// <summary>
    /// City options sit in their own class apart from ConsultaFilter, though ConsultaParams takes
    /// the chosen Cidade alongside all the other picks.
    /// </summary>
    public class ConsultaFilterCity
    {
        public List<SelectListFilter> Cidade { get; set; } = new List<SelectListFilter>();
    }

    public class ConsultaFilterRede
    {
        public List<SelectListFilter> Rede { get; set; } = new List<SelectListFilter>();
    }


    public class ConsultaParams
    {
        public string Produto { get; set; }
        public string Modulo { get; set; }
        public string VersaoProduto { get; set; }
        public string BD { get; set; }
        public string VersaoBD { get; set; }
        public string SistemaOperacional { get; set; }
        public string Edicao { get; set; }
        public string VersaoSO { get; set; }
        public string Compilacao { get; set; }
        public string Rede { get; set; }
        public string Bandeira { get; set; }
        public string UF { get; set; }
        public string Cidade { get; set; }
        public string DtInicio { get; set; }
        public string DtFim { get; set; }
        /// <summary>
        /// isActive is an int, unlike the bool IsActive on Consulta, so its type alone allows more
        /// than two states.
        /// </summary>
        public int isActive { get; set; }
        public string cnpjNomeFantasia { get; set; }
        public string ServicePack { get; set; }

	}
	#endregion


}
