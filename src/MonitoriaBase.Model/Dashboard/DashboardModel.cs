/*
 * Aggregate counts for dashboard charts. Each Qnt class pairs one or two grouping labels, such as
 * state, application and version, or RAM size and maker, with a long total. Aplication,
 * DashboardHardware and isAlive are containers for lists of these counts, and their constructors
 * create most of those lists so callers can add to them at once.
 */
using MonitoriaBase.Model.DTO;
using System.Collections.Generic;

namespace MonitoriaBase.Model.Dashboard
{
    public class Aplication
    {
        public Aplication()
        {
            qntAplicacaoMercado = new List<QntAplicacaoMercado>();
            qntAplicacaoEstacao = new List<QntAplicacaoEstacao>();
            qntAplicacaoCNPJ = new List<QntAplicacaoCNPJ>();
            qntVersaoSGBD = new List<QntVersaoSGBD>();
        }

        public List<QntAplicacaoMercado> qntAplicacaoMercado { get; set; }

        public List<QntAplicacaoEstacao> qntAplicacaoEstacao { get; set; }

        public List<QntAplicacaoCNPJ> qntAplicacaoCNPJ { get; set; }

        public List<QntVersaoSGBD> qntVersaoSGBD { get; set; }

        /// <summary>
        /// Unlike the lists, totalAplicacoes is a public field, not a property, and starts at zero.
        /// </summary>
        public long totalAplicacoes;
    }

    public class QntAplicacaoMercado
    {
        public string uf { get; set; }
        public long total { get; set; }
    }

    public class QntAplicacaoEstacao
    {
        public string aplicacao { get; set; }
        public string version { get; set; }
        public long total { get; set; }
    }

    public class QntAplicacaoCNPJ
    {
        public string aplicacao { get; set; }
        public string version { get; set; }
        public long total { get; set; }
    }
    public class QntVersaoSGBD
    {
        public string name { get; set; }
        public long total { get; set; }
    }

    public class DashboardHardware
    {
        /// <summary>
        /// Only qntSO, qntCPU and qntRAM are created here; qntRAMSize and qntRAMManufacturer stay
        /// null until assigned, so readers must check them.
        /// </summary>
        public DashboardHardware()
        {
            qntSO = new List<QntSO>();
            qntCPU = new List<QntCPU>();
            qntRAM = new List<QntRAM>();
        }


        public List<QntSO> qntSO { get; set; }

        public List<QntCPU> qntCPU { get; set; }

        public List<QntRAM> qntRAM { get; set; }

        public List<QntRAMSize> qntRAMSize { get; set; }

        public List<QntRAMManufacturer> qntRAMManufacturer { get; set; }
    }

    public class QntSO
    {
        public string modelo { get; set; }
        public string versao { get; set; }   
        public long total { get; set; }
    }

    public class QntCPU
    {
        public string modelo { get; set; }
        public string versao { get; set; }
        public long total { get; set; }
    }

    public class QntRAM
    {
        public string tamanho { get; set; }
        public string fabricante { get; set; }
        public long total { get; set; }
    }

    /// <summary>
    /// The size label is text, not a number.
    /// </summary>
    public class QntRAMSize
    {
        public string tamanho { get; set; }

        public long total { get; set; }
    }

    public class QntRAMManufacturer
    {

        public string fabricante { get; set; }
        public long total { get; set; }
    }

    public class isAlive
    {
        public isAlive()
        {
            Lista = new List<CountIsAlive>();
        }

        public List<CountIsAlive> Lista { get; set; }
    }

    /// <summary>
    /// One count in isAlive.Lista, keyed by the modo text.
    /// </summary>
    public class CountIsAlive
    {
        public string modo { get; set; }
        public long total { get; set; }
    }

}
