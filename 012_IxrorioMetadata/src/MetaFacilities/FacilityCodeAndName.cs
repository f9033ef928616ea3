/*
 * Holds an immutable pairing of a token and a name, set only at construction.
 */
namespace Ixrorio.Metadata.MetaFacilities {
	public class FacilityCodeAndName {
		public FacilityCodeAndName(string token,string name) {
			Token = token; Name = name;
		}

		public string Token { get; private set; }
		public string Name { get; private set; }
	}
}
