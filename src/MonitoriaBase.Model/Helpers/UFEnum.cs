/*
 * Lists Brazilian federative units by their two-letter abbreviation, with a Display attribute
 * giving each full name. Code that reads DisplayAttribute by reflection shows that name; NONE has
 * none.
 */
using System.ComponentModel.DataAnnotations;

namespace MonitoriaBase.Model.Helpers
{
    /// <summary>
    /// Members carry implicit values: NONE is 0, AC 1, and so on. Their order follows the full
    /// names (Amapá before Amazonas), not the abbreviations. Inserting or reordering members shifts
    /// the integer of every member after the change.
    /// </summary>
    public enum UFs
    {
        NONE,
        [Display(Name = "Acre")] AC,
        [Display(Name = "Alagoas")] AL,
        [Display(Name = "Amapá")] AP,
        [Display(Name = "Amazonas")] AM,
        [Display(Name = "Bahia")] BA,
        [Display(Name = "Ceará")] CE,
        [Display(Name = "Distrito Federal")] DF,
        [Display(Name = "Espirito Santo")] ES,
        [Display(Name = "Goiás")] GO,
        [Display(Name = "Maranhão")] MA,
        [Display(Name = "Mato Grosso")] MT,
        [Display(Name = "Mato Grosso do Sul")] MS,
        [Display(Name = "Minas Gerais")] MG,
        [Display(Name = "Pará")] PA,
        [Display(Name = "Paraiba")] PB,
        [Display(Name = "Paraná")] PR,
        [Display(Name = "Pernambuco")] PE,
        [Display(Name = "Piauí")] PI,
        [Display(Name = "Rio de Janeiro")] RJ,
        [Display(Name = "Rio Grande do Norte")] RN,
        [Display(Name = "Rio Grande do Sul")] RS,
        [Display(Name = "Rondônia")] RO,
        [Display(Name = "Roraima")] RR,
        [Display(Name = "Santa Catarina")] SC,
        [Display(Name = "São Paulo")] SP,
        [Display(Name = "Sergipe")] SE,
        [Display(Name = "Tocantis")] TO,
    }
}
