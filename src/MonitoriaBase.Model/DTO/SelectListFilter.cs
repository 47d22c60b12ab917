/*
 * Id/name pair for one option in a filter list. The two-argument constructor takes the id first,
 * then the name.
 */
namespace MonitoriaBase.Model.DTO
{
    public class SelectListFilter
    {
        public string Name { get; set; }

        public string Id { get; set; }

		public SelectListFilter() { }

        public SelectListFilter(string id, string name)
        {
            Name = name;
            Id = id;
        }
	}
}
